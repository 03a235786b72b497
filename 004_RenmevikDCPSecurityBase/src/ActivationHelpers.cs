/*
 * Checks a serialized signed activation code against a product public key and keeps the decoded
 * code in m_activationCode. Later feature queries read from that kept code. VerifyActivationCode
 * must run first: until it succeeds, VerifyFeature returns Guid.Empty and GetSignedFeature returns
 * null. Each failed check clears the field, so a code accepted earlier does not survive a later
 * failed verification. The signature is checked with RSASignatureChecker against the decoded
 * ActivationCode serialized again.
 */
using System;

namespace Renmevik.DCPSecurity.Base
{
    public class ActivationHelpers
    {
        /// <summary>
        /// The activation code signature is checked and the time period validity.
        /// If correct stores the expiry date and the list of features.
        /// Note that the activation code has no meaning until the features have been checked
        /// </summary>
        /// <param name="activationCode"></param>
        /// <param name="productPublicKey"></param>
        /// <returns></returns>
        public VerifyActivationCodeResult VerifyActivationCode(string activationCode, string productPublicKey)
        {
            // The refresh period starts as Setting.NULL_TIMESPAN and gets the code's real period
            // only on the success path, so every failure result carries the null value.
            var result = new VerifyActivationCodeResult { ActivationRefreshPeriod = Setting.NULL_TIMESPAN };
            try
            {
                // Base64 decoding and deserializing can throw on malformed input; the catch below
                // turns that into VerifyActivationCodeNotOk.
                var signedActivationCode = SignedActivationCode.CreateFromSerializedString(activationCode);
                m_activationCode = signedActivationCode.ActivationCode;
                // The signature is verified over this new serialization, not over the received
                // bytes, so it only passes if the signer signed the same DataContractSerializer
                // output of the ActivationCode.
                var serializedActivationCode = m_activationCode.WriteToSerializedString();
                if (!RSASignatureChecker.VerifyData(
                    serializedActivationCode,
                    signedActivationCode.Signature,
                    productPublicKey))
                {
                    m_activationCode = null;
                    result.OperationStatus = VerifyActivationCodeOperationStatusEnum.SignatureCheckFailed;
                    return result;
                }
                // Checks run in the order signature, expiry, refresh period, features, and the
                // first failure sets the status. An ExpirationDate equal to Setting.NULL_DATETIME
                // never counts as expired.
                if (m_activationCode.HasExpired)
                {
                    m_activationCode = null;
                    result.OperationStatus = VerifyActivationCodeOperationStatusEnum.ActivationExpired;
                    return result;
                }
                // The period must be strictly positive; TimeSpan.Zero fails here.
                if (!m_activationCode.IsRefreshPeriodCorrect)
                {
                    m_activationCode = null;
                    result.OperationStatus = VerifyActivationCodeOperationStatusEnum.RefreshPeriodIncorrect;
                    return result;
                }

                // A null or empty feature list fails with FeaturesMissing.
                if (!m_activationCode.AreFeaturesCorrect)
                {
                    m_activationCode = null;
                    result.OperationStatus = VerifyActivationCodeOperationStatusEnum.FeaturesMissing;
                    return result;
                }
                result.OperationStatus = VerifyActivationCodeOperationStatusEnum.VerifyActivationCodeOk;
                result.ActivationRefreshPeriod = m_activationCode.RefreshPeriod;
                return result;
            }
            catch (Exception)
            {
                // This also covers exceptions thrown inside RSASignatureChecker, such as a
                // malformed key or signature string.
                m_activationCode = null;
                result.OperationStatus = VerifyActivationCodeOperationStatusEnum.VerifyActivationCodeNotOk;
                return result;
            }
        }

        /// <summary>
        /// verify each signed feature if the activation code is valid
        /// </summary>
        /// <param name="featureId"></param>
        /// <param name="featurePublicKey"></param>
        /// <param name="deviceId"></param>
        /// <param name="accountId"></param>
        /// <returns>
        /// Returns the secret associated to the feature if the license is valid
        /// </returns>
        public Guid VerifyFeature(Guid featureId, string featurePublicKey, string deviceId, int accountId)
        {
            try
            {
                // Expiry is checked again against the current UTC time, because the kept code can
                // pass its expiration date after VerifyActivationCode accepted it.
                if ((m_activationCode != null) && (!m_activationCode.HasExpired))
                {
                    var signedFeature = GetSignedFeature(featureId);
                    if (signedFeature != null)
                    {
                        // The signed text joins feature id, secret, device id, account id and
                        // expiration ticks with pipes. For example, with account 42 and device
                        // "dev1" it reads "<featureId>|<secret>|dev1|42|<ticks>". This ties the
                        // signature to one device, account and expiration.
                        var dataToCheck = String.Format("{0}|{1}|{2}|{3}|{4}", featureId, signedFeature.Secret, deviceId, accountId, m_activationCode.ExpirationDate.Ticks);
                        // RSASignatureChecker.VerifyData base64-decodes its first argument, so the
                        // text is turned into base64 of its UTF-8 bytes first.
                        var base64String = SignedFeature.GetBase64String(dataToCheck);
                        if (RSASignatureChecker.VerifyData(base64String, signedFeature.Signature, featurePublicKey))
                        {
                            return signedFeature.Secret;
                        }
                    }
                }
            }
            catch (Exception) 
            {
                // An exception gives the same Guid.Empty as a missing feature or a bad signature,
                // so callers cannot tell these cases apart.
                return Guid.Empty;
            }
            return Guid.Empty;
        }

        /// <summary>
        /// Linear search that returns the first entry with a matching FeatureId; later duplicates
        /// are never reached.
        /// </summary>
        SignedFeature GetSignedFeature(Guid featureId)
        {
            if (m_activationCode != null && m_activationCode.AreFeaturesCorrect)
            {
                foreach (var signedFeature in m_activationCode.SignedFeatureList)
                {
                    if (signedFeature.FeatureId.Equals(featureId))
                    {
                        return signedFeature;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Holds the last code accepted by VerifyActivationCode; it is null before the first call
        /// and after any failed verification.
        /// </summary>
        ActivationCode m_activationCode;
    }
}
