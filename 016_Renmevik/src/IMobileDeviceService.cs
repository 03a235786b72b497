using System;
using schema.renmevik.com._2007._10.DCPSpecific;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.renmevik.com/2007/12/MobileDeviceService", ConfigurationName="IMobileDeviceService")]
    public interface IMobileDeviceService
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateAccount", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateAccountRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateAccountMobi" +
            "leWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        string CreateAccount(string createAccountRequest, string securityMagic);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateAccount", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateAccountRespo" +
            "nse")]
        System.IAsyncResult BeginCreateAccount(string createAccountRequest, string securityMagic, System.AsyncCallback callback, object asyncState);
        
        string EndCreateAccount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetServiceVers" +
            "ion", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetServiceVers" +
            "ionResponse")]
        string GetServiceVersion();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetServiceVers" +
            "ion", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetServiceVers" +
            "ionResponse")]
        System.IAsyncResult BeginGetServiceVersion(System.AsyncCallback callback, object asyncState);
        
        string EndGetServiceVersion(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetAnonymo" +
            "usToken", ReplyAction = "http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetAnonymo" +
            "usTokenResponse")]
        SessionSecurityToken GetAnonymousToken();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetAnonymo" +
            "usToken", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetAnonymo" +
            "usTokenResponse")]
        System.IAsyncResult BeginGetAnonymousToken(System.AsyncCallback callback, object asyncState);
        
        SessionSecurityToken EndGetAnonymousToken(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateSecurit" +
            "yToken", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateSecurit" +
            "yTokenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateSecurit" +
            "yTokenMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken CreateSecurityToken(string accountPassword, string securityMagic);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateSecurit" +
            "yToken", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateSecurit" +
            "yTokenResponse")]
        System.IAsyncResult BeginCreateSecurityToken(string accountPassword, string securityMagic, System.AsyncCallback callback, object asyncState);
        
        SessionSecurityToken EndCreateSecurityToken(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateSecurit" +
            "yToken2", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateSecurit" +
            "yToken2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateSecurit" +
            "yToken2MobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        string CreateSecurityToken2(string accountPassword, string securityMagic);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateSecurit" +
            "yToken2", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateSecurit" +
            "yToken2Response")]
        System.IAsyncResult BeginCreateSecurityToken2(string accountPassword, string securityMagic, System.AsyncCallback callback, object asyncState);
        
        string EndCreateSecurityToken2(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateExternal" +
            "LoginSecurityToken", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateExternal" +
            "LoginSecurityTokenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateExternal" +
            "LoginSecurityTokenMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        string CreateExternalLoginSecurityToken(string credentials, string magicGlue);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateExternal" +
            "LoginSecurityToken", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateExternal" +
            "LoginSecurityTokenResponse")]
        System.IAsyncResult BeginCreateExternalLoginSecurityToken(string credentials, string magicGlue, System.AsyncCallback callback, object asyncState);
        
        string EndCreateExternalLoginSecurityToken(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateAutomat" +
            "icSecurityToken", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateAutomat" +
            "icSecurityTokenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateAutomat" +
            "icSecurityTokenMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        string CreateAutomaticSecurityToken(string data, string magicGlue);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateAutomat" +
            "icSecurityToken", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateAutomat" +
            "icSecurityTokenResponse")]
        System.IAsyncResult BeginCreateAutomaticSecurityToken(string data, string magicGlue, System.AsyncCallback callback, object asyncState);
        
        string EndCreateAutomaticSecurityToken(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/UpgradeSecuri" +
            "tyTokenWithLimitedAccess", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/UpgradeSecuri" +
            "tyTokenWithLimitedAccessResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/UpgradeSecuri" +
            "tyTokenWithLimitedAccessMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        void UpgradeSecurityTokenWithLimitedAccess(SessionSecurityToken token, Renmevik.DCPSecurity.Base.LimitedAccessRequest limitedAccessRequest);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/UpgradeSecuri" +
            "tyTokenWithLimitedAccess", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/UpgradeSecuri" +
            "tyTokenWithLimitedAccessResponse")]
        System.IAsyncResult BeginUpgradeSecurityTokenWithLimitedAccess(SessionSecurityToken token, Renmevik.DCPSecurity.Base.LimitedAccessRequest limitedAccessRequest, System.AsyncCallback callback, object asyncState);
        
        void EndUpgradeSecurityTokenWithLimitedAccess(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/RevokeSecuri" +
            "tyToken", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/RevokeSecuri" +
            "tyTokenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/RevokeSecuri" +
            "tyTokenMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        void RevokeSecurityToken(string account, Renmevik.DCPSecurity.Base.ClientAppInfo appInfo, SessionSecurityToken token);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/RevokeSecuri" +
            "tyToken", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/RevokeSecuri" +
            "tyTokenResponse")]
        System.IAsyncResult BeginRevokeSecurityToken(string account, Renmevik.DCPSecurity.Base.ClientAppInfo appInfo, SessionSecurityToken token, System.AsyncCallback callback, object asyncState);
        
        void EndRevokeSecurityToken(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateSecurit" +
            "yTokenExt", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateSecurit" +
            "yTokenExtResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateSecurit" +
            "yTokenExtMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        string CreateSecurityTokenExt(string allTheStuff, string securityMagic);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateSecurit" +
            "yTokenExt", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateSecurit" +
            "yTokenExtResponse")]
        System.IAsyncResult BeginCreateSecurityTokenExt(string allTheStuff, string securityMagic, System.AsyncCallback callback, object asyncState);
        
        string EndCreateSecurityTokenExt(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateAutomat" +
            "icSecurityTokenExt", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateAutomat" +
            "icSecurityTokenExtResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateAutomat" +
            "icSecurityTokenExtMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        string CreateAutomaticSecurityTokenExt(string allTheStuff, string securityMagic);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateAutomat" +
            "icSecurityTokenExt", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateAutomat" +
            "icSecurityTokenExtResponse")]
        System.IAsyncResult BeginCreateAutomaticSecurityTokenExt(string allTheStuff, string securityMagic, System.AsyncCallback callback, object asyncState);
        
        string EndCreateAutomaticSecurityTokenExt(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SignInDirec" +
            "t", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SignInDirec" +
            "tResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SignInDirec" +
            "tMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        string SignInDirect(string allTheStuff, string securityMagic);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SignInDirec" +
            "t", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SignInDirec" +
            "tResponse")]
        System.IAsyncResult BeginSignInDirect(string allTheStuff, string securityMagic, System.AsyncCallback callback, object asyncState);
        
        string EndSignInDirect(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SignInAutom" +
            "atic", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SignInAutom" +
            "aticResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SignInAutom" +
            "aticMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        string SignInAutomatic(string allTheStuff, string securityMagic);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SignInAutom" +
            "atic", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SignInAutom" +
            "aticResponse")]
        System.IAsyncResult BeginSignInAutomatic(string allTheStuff, string securityMagic, System.AsyncCallback callback, object asyncState);
        
        string EndSignInAutomatic(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SignInExtern" +
            "al", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SignInExtern" +
            "alResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SignInExtern" +
            "alMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        string SignInExternal(string allTheStuff, string securityMagic);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SignInExtern" +
            "al", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SignInExtern" +
            "alResponse")]
        System.IAsyncResult BeginSignInExternal(string allTheStuff, string securityMagic, System.AsyncCallback callback, object asyncState);
        
        string EndSignInExternal(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateActivat" +
            "ion", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateActivat" +
            "ionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateActivat" +
            "ionMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.DCPSecurity.Base.CreateActivationResult CreateActivation(Renmevik.DCPSecurity.Base.ActivationRequest activationRequest, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateActivat" +
            "ion", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateActivat" +
            "ionResponse")]
        System.IAsyncResult BeginCreateActivation(Renmevik.DCPSecurity.Base.ActivationRequest activationRequest, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.DCPSecurity.Base.CreateActivationResult EndCreateActivation(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/RevokeActiv" +
            "ation", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/RevokeActiv" +
            "ationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/RevokeActiv" +
            "ationMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.DCPSecurity.Base.RevokeActivationResult RevokeActivation(Renmevik.DCPSecurity.Base.ActivationRequest activationRequest, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/RevokeActiv" +
            "ation", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/RevokeActiv" +
            "ationResponse")]
        System.IAsyncResult BeginRevokeActivation(Renmevik.DCPSecurity.Base.ActivationRequest activationRequest, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.DCPSecurity.Base.RevokeActivationResult EndRevokeActivation(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetMySubscr" +
            "iptions", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetMySubscr" +
            "iptionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetMySubscr" +
            "iptionsMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.DCPSecurity.Base.ChannelAndCollectionAccessInfo[] GetMySubscriptions(int startIndex, int endIndex, Renmevik.DCPSecurity.Base.ChannelAndCollectionAccessInfo.SortEnum sort, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetMySubscr" +
            "iptions", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetMySubscr" +
            "iptionsResponse")]
        System.IAsyncResult BeginGetMySubscriptions(int startIndex, int endIndex, Renmevik.DCPSecurity.Base.ChannelAndCollectionAccessInfo.SortEnum sort, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.DCPSecurity.Base.ChannelAndCollectionAccessInfo[] EndGetMySubscriptions(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetChannel" +
            "Info", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetChannel" +
            "InfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetChannel" +
            "InfoMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.Library.Base.ChannelBasic GetChannelInfo(long channelId, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetChannel" +
            "Info", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetChannel" +
            "InfoResponse")]
        System.IAsyncResult BeginGetChannelInfo(long channelId, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.Library.Base.ChannelBasic EndGetChannelInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CanInAppPur" +
            "chase", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CanInAppPur" +
            "chaseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CanInAppPur" +
            "chaseMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        bool CanInAppPurchase(string inAppProductId, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CanInAppPur" +
            "chase", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CanInAppPur" +
            "chaseResponse")]
        System.IAsyncResult BeginCanInAppPurchase(string inAppProductId, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        bool EndCanInAppPurchase(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/ValidateReceip" +
            "t", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/ValidateReceip" +
            "tResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/ValidateReceip" +
            "tMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.DCPSecurity.Base.ValidateReceiptResult ValidateReceipt(Renmevik.DCPSecurity.Base.ValidateReceiptRequest validateReceiptRequest, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/ValidateReceip" +
            "t", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/ValidateReceip" +
            "tResponse")]
        System.IAsyncResult BeginValidateReceipt(Renmevik.DCPSecurity.Base.ValidateReceiptRequest validateReceiptRequest, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.DCPSecurity.Base.ValidateReceiptResult EndValidateReceipt(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetUserInfo" +
            "", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetUserInfo" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetUserInfo" +
            "MobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.DCPSecurity.Base.UserInfo GetUserInfo(SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetUserInfo" +
            "", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetUserInfo" +
            "Response")]
        System.IAsyncResult BeginGetUserInfo(SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.DCPSecurity.Base.UserInfo EndGetUserInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetUserPerso" +
            "nnalChannelRelatedInfo", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetUserPerso" +
            "nnalChannelRelatedInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetUserPerso" +
            "nnalChannelRelatedInfoMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.DCPSecurity.Base.UserPersonalChannelRelatedInfo GetUserPersonnalChannelRelatedInfo(SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetUserPerso" +
            "nnalChannelRelatedInfo", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetUserPerso" +
            "nnalChannelRelatedInfoResponse")]
        System.IAsyncResult BeginGetUserPersonnalChannelRelatedInfo(SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.DCPSecurity.Base.UserPersonalChannelRelatedInfo EndGetUserPersonnalChannelRelatedInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetChannel" +
            "ListForProduct", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetChannel" +
            "ListForProductResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetChannel" +
            "ListForProductMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.LibraryCore.WebServices.MDContentPoolInfo[] GetChannelListForProduct(Renmevik.DCPSecurity.Base.ProductInfo productInfo, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetChannel" +
            "ListForProduct", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetChannel" +
            "ListForProductResponse")]
        System.IAsyncResult BeginGetChannelListForProduct(Renmevik.DCPSecurity.Base.ProductInfo productInfo, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.LibraryCore.WebServices.MDContentPoolInfo[] EndGetChannelListForProduct(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetChannel" +
            "Status", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetChannel" +
            "StatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetChannel" +
            "StatusMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.DCPSecurity.Base.ChannelStatus GetChannelStatus(long channelId, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetChannel" +
            "Status", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetChannel" +
            "StatusResponse")]
        System.IAsyncResult BeginGetChannelStatus(long channelId, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.DCPSecurity.Base.ChannelStatus EndGetChannelStatus(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetUserColl" +
            "ectionRights", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetUserColl" +
            "ectionRightsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetUserColl" +
            "ectionRightsMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.DCPSecurity.Base.UserCollectionRights GetUserCollectionRights(long collectionId, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetUserColl" +
            "ectionRights", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetUserColl" +
            "ectionRightsResponse")]
        System.IAsyncResult BeginGetUserCollectionRights(long collectionId, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.DCPSecurity.Base.UserCollectionRights EndGetUserCollectionRights(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreatePersona" +
            "lChannel", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreatePersona" +
            "lChannelResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreatePersona" +
            "lChannelMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.DCPSecurity.Base.CreateChannelResult CreatePersonalChannel(Renmevik.DCPSecurity.Base.CreateChannelRequest channelCreationInfo, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreatePersona" +
            "lChannel", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreatePersona" +
            "lChannelResponse")]
        System.IAsyncResult BeginCreatePersonalChannel(Renmevik.DCPSecurity.Base.CreateChannelRequest channelCreationInfo, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.DCPSecurity.Base.CreateChannelResult EndCreatePersonalChannel(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateCollec" +
            "tion", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateCollec" +
            "tionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateCollec" +
            "tionMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.DCPSecurity.Base.CreateCollectionResult CreateCollection(long channelId, string collectionName, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateCollec" +
            "tion", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateCollec" +
            "tionResponse")]
        System.IAsyncResult BeginCreateCollection(long channelId, string collectionName, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.DCPSecurity.Base.CreateCollectionResult EndCreateCollection(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SearchPlayLi" +
            "st", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SearchPlayLi" +
            "stResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SearchPlayLi" +
            "stMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.Library.Base.PlayListBasicInfo[] SearchPlayList(out int totalCount, int startIndex1, int stopIndex1, Renmevik.LibraryCore.WebServices.SearchPlayListFlagEnum targetPlayList, string searchStringOpt, System.Nullable<long> poolIdOpt, Renmevik.LibraryCore.WebServices.PlayListSortOrderEnum sortOrder, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SearchPlayLi" +
            "st", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SearchPlayLi" +
            "stResponse")]
        System.IAsyncResult BeginSearchPlayList(int startIndex1, int stopIndex1, Renmevik.LibraryCore.WebServices.SearchPlayListFlagEnum targetPlayList, string searchStringOpt, System.Nullable<long> poolIdOpt, Renmevik.LibraryCore.WebServices.PlayListSortOrderEnum sortOrder, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.Library.Base.PlayListBasicInfo[] EndSearchPlayList(out int totalCount, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSmartPl" +
            "ayList", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSmartPl" +
            "ayListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSmartPl" +
            "ayListMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.Library.Base.SmartPlayList GetSmartPlayList(int playListId, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSmartPl" +
            "ayList", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSmartPl" +
            "ayListResponse")]
        System.IAsyncResult BeginGetSmartPlayList(int playListId, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.Library.Base.SmartPlayList EndGetSmartPlayList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetPlayli" +
            "stItemsInfoForPlaylist", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetPlayli" +
            "stItemsInfoForPlaylistResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetPlayli" +
            "stItemsInfoForPlaylistMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.Library.Base.StaticPlaylistItemBasic[] GetPlaylistItemsInfoForPlaylist(out int totalCount, long playlistId, int startIndex, int endIndex, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetPlayli" +
            "stItemsInfoForPlaylist", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetPlayli" +
            "stItemsInfoForPlaylistResponse")]
        System.IAsyncResult BeginGetPlaylistItemsInfoForPlaylist(long playlistId, int startIndex, int endIndex, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.Library.Base.StaticPlaylistItemBasic[] EndGetPlaylistItemsInfoForPlaylist(out int totalCount, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSegmentsI" +
            "nfoList", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSegmentsI" +
            "nfoListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSegmentsI" +
            "nfoListMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.Library.Base.SegmentBasic[] GetSegmentsInfoList(long[] segmentIds, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSegmentsI" +
            "nfoList", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSegmentsI" +
            "nfoListResponse")]
        System.IAsyncResult BeginGetSegmentsInfoList(long[] segmentIds, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.Library.Base.SegmentBasic[] EndGetSegmentsInfoList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSceneEx" +
            "tendedInfoList", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSceneEx" +
            "tendedInfoListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSceneEx" +
            "tendedInfoListMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.SmartQuery))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.SmartPlayList))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.DCPSecurity.Base.CreateActivationOperationStatusEnum))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.DCPSecurity.Base.ChannelAndCollectionAccessInfo.SortEnum))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.DCPSecurity.Base.AdminRightsEnum))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.DCPSecurity.Base.AccessRightsEnum))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.DCPSecurity.Base.LimitedAccessRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.DCPSecurity.Base.ClientAppInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.DCPSecurity.Base.ActivationRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.DCPSecurity.Base.CreateActivationResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.DCPSecurity.Base.RevokeActivationResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.DCPSecurity.Base.RevokeActivationOperationStatusEnum))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.DCPSecurity.Base.ChannelAndCollectionAccessInfo[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.DCPSecurity.Base.ChannelAndCollectionAccessInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.DCPSecurity.Base.ValidateReceiptRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.DCPSecurity.Base.ValidateReceiptResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.DCPSecurity.Base.UserInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.DCPSecurity.Base.UserPersonalChannelRelatedInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.DCPSecurity.Base.ProductInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.DCPSecurity.Base.ChannelStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.DCPSecurity.Base.ChannelTypeEnum))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.DCPSecurity.Base.ChannelStatusStateEnum))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.DCPSecurity.Base.CollectionAccessTypeEnum[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.DCPSecurity.Base.CollectionAccessTypeEnum))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.DCPSecurity.Base.UserCollectionRights))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.DCPSecurity.Base.CreateChannelRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.DCPSecurity.Base.CreateChannelResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.DCPSecurity.Base.CreateChannelOperationStatusEnum))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.DCPSecurity.Base.CreateCollectionResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.DCPSecurity.Base.CreateCollectionOperationStatusEnum))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.DCPSecurity.Base.GetSharedUrlResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.DCPSecurity.Base.GetSharedUrlOperationStatusEnum))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.DCPSecurity.Base.ChannelUploadStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.DCPSecurity.Base.ChannelUploadStatusStateEnum))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.ChannelBasic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.ContentBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.PlayListBasicInfo[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.PlayListBasicInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.PlayListBasicInfo.ItemKindEnum))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.PlayListBasicInfo.KindEnum))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.StaticPlaylistItemBasic[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.StaticPlaylistItemBasic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.SegmentBasic[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.SegmentBasic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.SceneExtended))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.AudioCommentList))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.ListWithOwnership<Renmevik.Library.Base.AudioComment>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.AudioComment[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.AudioComment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.KeywordList))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.ListWithOwnership<Renmevik.Library.Base.Keyword>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.Keyword[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.Keyword))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.DCPReference))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.MDSegmentExtended))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.MatchExtended))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.AuthorSignature))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.MatchBasic[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.MatchBasic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.CollectionBasic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.DownloadFileInfo[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.DownloadFileInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.TaggingTemplateBasic[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.TaggingTemplateBasic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.TaggingTemplateKindEnum))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.NavigationTreeDefinition[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.NavigationTreeDefinition))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.NavigationTreeDefinitionItemList))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.ListWithOwnership<Renmevik.Library.Base.NavigationTreeDefinitionItem>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.NavigationTreeDefinitionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.NavigationTreeDefinitionItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.NavigationContext))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.NavigationHeader))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.NavigationPath))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.NavigationPathItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.NavigationPathItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.NavigationGroup[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.NavigationGroup))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.SearchContext))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.FilterContext))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.IFilter[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.IFilter))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.StringFilter))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.KeywordFilter))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.KeywordFilterItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.KeywordFilterItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.SortingContext))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.SegmentSearchInfo[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.SegmentSearchInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.MDSceneBasic[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.MDSceneBasic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.MediaProperties))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Base.DCPReference[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Web.CBSUploadContextRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Web.CBSUploadContextAck))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.Library.Web.CBSAWSCredentials))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SessionSecurityToken))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.LibraryCore.WebServices.MDContentPoolInfo[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.LibraryCore.WebServices.MDContentPoolInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.LibraryCore.WebServices.KeywordListWithId[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.LibraryCore.WebServices.KeywordListWithId))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.LibraryCore.WebServices.UploaderSettings))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(schema.renmevik.com._2007._10.DCPSpecific.EncodingProfiles))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.LibraryCore.WebServices.EncodeProfileEnum))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.LibraryCore.WebServices.ThumbnailSettings))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.LibraryCore.WebServices.KeywordTemplatesUploaderInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.LibraryCore.WebServices.KeywordAndLabelTemplate))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.LibraryCore.WebServices.LabelTemplate))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.LibraryCore.WebServices.GUISettings))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(schema.renmevik.com._2007._10.DCPSpecific.GUIDisplayOrder))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.LibraryCore.WebServices.GUIDisplayOrderItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(schema.renmevik.com._2007._10.DCPSpecific.GUISettingsProperties))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(schema.renmevik.com._2007._10.DCPSpecific.KeywordTemplates))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.LibraryCore.WebServices.KeywordTemplateItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.LibraryCore.WebServices.KeywordTemplateItem.ValueListValidityEnum))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.LibraryCore.WebServices.ContentPoolShortInfo[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.LibraryCore.WebServices.ContentPoolShortInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.LibraryCore.WebServices.PoolCollectionInfo[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.LibraryCore.WebServices.PoolCollectionInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.LibraryCore.WebServices.MDContentPoolUploadInfo[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.LibraryCore.WebServices.MDContentPoolUploadInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.LibraryCore.WebServices.MDPoolCollectionUploadInfo[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.LibraryCore.WebServices.MDPoolCollectionUploadInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.LibraryCore.WebServices.SynchSnapshot))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.LibraryCore.WebServices.DocUploadUpdateSynchData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.LibraryCore.WebServices.CollectionFullSynchData[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.LibraryCore.WebServices.CollectionFullSynchData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.LibraryCore.WebServices.CollUploadSynchData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.LibraryCore.WebServices.CollUploadUpdateSynchData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.LibraryCore.WebServices.CollDocLinksUpdateSynchInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MobileDeviceService.MobileWebServiceFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(long[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<long, Renmevik.Library.Base.SceneExtended>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.LibraryCore.WebServices.RemoteSynchInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.LibraryCore.WebServices.CollDocLinksSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.LibraryCore.WebServices.RemoteSynchInfo[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.LibraryCore.WebServices.SearchPlayListFlagEnum))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Renmevik.LibraryCore.WebServices.PlayListSortOrderEnum))]
        System.Collections.Generic.Dictionary<long, Renmevik.Library.Base.SceneExtended> GetSceneExtendedInfoList(long[] sceneIds, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSceneEx" +
            "tendedInfoList", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSceneEx" +
            "tendedInfoListResponse")]
        System.IAsyncResult BeginGetSceneExtendedInfoList(long[] sceneIds, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.Dictionary<long, Renmevik.Library.Base.SceneExtended> EndGetSceneExtendedInfoList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSharedUrl" +
            "", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSharedUrl" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSharedUrl" +
            "MobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.DCPSecurity.Base.GetSharedUrlResult GetSharedUrl(Renmevik.Library.Base.DCPReference contentReference, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSharedUrl" +
            "", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSharedUrl" +
            "Response")]
        System.IAsyncResult BeginGetSharedUrl(Renmevik.Library.Base.DCPReference contentReference, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.DCPSecurity.Base.GetSharedUrlResult EndGetSharedUrl(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/LookupShortU" +
            "RL", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/LookupShortU" +
            "RLResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/LookupShortU" +
            "RLMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        string LookupShortURL(out string prefix, string shortName, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/LookupShortU" +
            "RL", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/LookupShortU" +
            "RLResponse")]
        System.IAsyncResult BeginLookupShortURL(string shortName, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        string EndLookupShortURL(out string prefix, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/LinkAccoun" +
            "tToBrandedApp", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/LinkAccoun" +
            "tToBrandedAppResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/LinkAccoun" +
            "tToBrandedAppMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        void LinkAccountToBrandedApp(long channelId, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/LinkAccoun" +
            "tToBrandedApp", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/LinkAccoun" +
            "tToBrandedAppResponse")]
        System.IAsyncResult BeginLinkAccountToBrandedApp(long channelId, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        void EndLinkAccountToBrandedApp(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CheckConten" +
            "tAccess", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CheckConten" +
            "tAccessResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CheckConten" +
            "tAccessMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        int CheckContentAccess(Renmevik.Library.Base.DCPReference contentReference, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CheckConten" +
            "tAccess", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CheckConten" +
            "tAccessResponse")]
        System.IAsyncResult BeginCheckContentAccess(Renmevik.Library.Base.DCPReference contentReference, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        int EndCheckContentAccess(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSegmentEx" +
            "tendedInfo", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSegmentEx" +
            "tendedInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSegmentEx" +
            "tendedInfoMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.Library.Base.MDSegmentExtended GetSegmentExtendedInfo(long segmentId, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSegmentEx" +
            "tendedInfo", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSegmentEx" +
            "tendedInfoResponse")]
        System.IAsyncResult BeginGetSegmentExtendedInfo(long segmentId, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.Library.Base.MDSegmentExtended EndGetSegmentExtendedInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetMatchExte" +
            "ndedInfo", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetMatchExte" +
            "ndedInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetMatchExte" +
            "ndedInfoMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.Library.Base.MatchExtended GetMatchExtendedInfo(long poolId, long matchId, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetMatchExte" +
            "ndedInfo", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetMatchExte" +
            "ndedInfoResponse")]
        System.IAsyncResult BeginGetMatchExtendedInfo(long poolId, long matchId, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.Library.Base.MatchExtended EndGetMatchExtendedInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetDocumentI" +
            "nfoList", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetDocumentI" +
            "nfoListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetDocumentI" +
            "nfoListMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.Library.Base.MatchBasic[] GetDocumentInfoList(long[] docIdList, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetDocumentI" +
            "nfoList", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetDocumentI" +
            "nfoListResponse")]
        System.IAsyncResult BeginGetDocumentInfoList(long[] docIdList, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.Library.Base.MatchBasic[] EndGetDocumentInfoList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetCollecti" +
            "onInfo", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetCollecti" +
            "onInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetCollecti" +
            "onInfoMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.Library.Base.CollectionBasic GetCollectionInfo(long collectionId, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetCollecti" +
            "onInfo", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetCollecti" +
            "onInfoResponse")]
        System.IAsyncResult BeginGetCollectionInfo(long collectionId, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.Library.Base.CollectionBasic EndGetCollectionInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSegmentK" +
            "eywordListWithIdList", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSegmentK" +
            "eywordListWithIdListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSegmentK" +
            "eywordListWithIdListMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.LibraryCore.WebServices.KeywordListWithId[] GetSegmentKeywordListWithIdList(long matchId, bool excludeCommentSegmentType, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSegmentK" +
            "eywordListWithIdList", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSegmentK" +
            "eywordListWithIdListResponse")]
        System.IAsyncResult BeginGetSegmentKeywordListWithIdList(long matchId, bool excludeCommentSegmentType, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.LibraryCore.WebServices.KeywordListWithId[] EndGetSegmentKeywordListWithIdList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSegmentK" +
            "eywordListWithIdListFromIdList", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSegmentK" +
            "eywordListWithIdListFromIdListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSegmentK" +
            "eywordListWithIdListFromIdListMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.LibraryCore.WebServices.KeywordListWithId[] GetSegmentKeywordListWithIdListFromIdList(long[] segmentIdList, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSegmentK" +
            "eywordListWithIdListFromIdList", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSegmentK" +
            "eywordListWithIdListFromIdListResponse")]
        System.IAsyncResult BeginGetSegmentKeywordListWithIdListFromIdList(long[] segmentIdList, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.LibraryCore.WebServices.KeywordListWithId[] EndGetSegmentKeywordListWithIdListFromIdList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetUploader" +
            "Settings", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetUploader" +
            "SettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetUploader" +
            "SettingsMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.LibraryCore.WebServices.UploaderSettings GetUploaderSettings(long contentPoolId, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetUploader" +
            "Settings", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetUploader" +
            "SettingsResponse")]
        System.IAsyncResult BeginGetUploaderSettings(long contentPoolId, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.LibraryCore.WebServices.UploaderSettings EndGetUploaderSettings(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetKeyword" +
            "TemplateForPool", ReplyAction = "http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetKeyword" +
            "TemplateForPoolResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetKeyword" +
            "TemplateForPoolMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.LibraryCore.WebServices.KeywordTemplatesUploaderInfo GetKeywordTemplateForPool(long poolId, SessionSecurityToken token);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetKeyword" +
            "TemplateForPool", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetKeyword" +
            "TemplateForPoolResponse")]
        System.IAsyncResult BeginGetKeywordTemplateForPool(long poolId, SessionSecurityToken token, System.AsyncCallback callback, object asyncState);
        
        Renmevik.LibraryCore.WebServices.KeywordTemplatesUploaderInfo EndGetKeywordTemplateForPool(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetChannelUpl" +
            "oadStatus", ReplyAction = "http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetChannelUpl" +
            "oadStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetChannelUpl" +
            "oadStatusMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.DCPSecurity.Base.ChannelUploadStatus GetChannelUploadStatus(long channelId, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetChannelUpl" +
            "oadStatus", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetChannelUpl" +
            "oadStatusResponse")]
        System.IAsyncResult BeginGetChannelUploadStatus(long channelId, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.DCPSecurity.Base.ChannelUploadStatus EndGetChannelUploadStatus(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountGetCont" +
            "entPoolInfoList", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountGetCont" +
            "entPoolInfoListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountGetCont" +
            "entPoolInfoListMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        int CountGetContentPoolInfoList(www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum serviceKind, int selector, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountGetCont" +
            "entPoolInfoList", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountGetCont" +
            "entPoolInfoListResponse")]
        System.IAsyncResult BeginCountGetContentPoolInfoList(www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum serviceKind, int selector, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        int EndCountGetContentPoolInfoList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetContentPo" +
            "olInfoListWithPaging", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetContentPo" +
            "olInfoListWithPagingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetContentPo" +
            "olInfoListWithPagingMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.LibraryCore.WebServices.ContentPoolShortInfo[] GetContentPoolInfoListWithPaging(www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum serviceKind, int startIndex, int endIndex, int selector, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetContentPo" +
            "olInfoListWithPaging", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetContentPo" +
            "olInfoListWithPagingResponse")]
        System.IAsyncResult BeginGetContentPoolInfoListWithPaging(www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum serviceKind, int startIndex, int endIndex, int selector, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.LibraryCore.WebServices.ContentPoolShortInfo[] EndGetContentPoolInfoListWithPaging(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountGetPool" +
            "CollectionInfo", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountGetPool" +
            "CollectionInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountGetPool" +
            "CollectionInfoMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        int CountGetPoolCollectionInfo(www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum serviceKind, long[] poolIdList, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountGetPool" +
            "CollectionInfo", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountGetPool" +
            "CollectionInfoResponse")]
        System.IAsyncResult BeginCountGetPoolCollectionInfo(www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum serviceKind, long[] poolIdList, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        int EndCountGetPoolCollectionInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetPoolColl" +
            "ectionInfo", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetPoolColl" +
            "ectionInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetPoolColl" +
            "ectionInfoMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.LibraryCore.WebServices.PoolCollectionInfo[] GetPoolCollectionInfo(www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum serviceKind, long[] poolIdList, int startIndex, int endIndex, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetPoolColl" +
            "ectionInfo", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetPoolColl" +
            "ectionInfoResponse")]
        System.IAsyncResult BeginGetPoolCollectionInfo(www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum serviceKind, long[] poolIdList, int startIndex, int endIndex, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.LibraryCore.WebServices.PoolCollectionInfo[] EndGetPoolCollectionInfo(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountUpload" +
            "ableContentPoolInfo", ReplyAction = "http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountUpload" +
            "ableContentPoolInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountUpload" +
            "ableContentPoolInfoMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        int CountUploadableContentPoolInfo(SessionSecurityToken token);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountUpload" +
            "ableContentPoolInfo", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountUpload" +
            "ableContentPoolInfoResponse")]
        System.IAsyncResult BeginCountUploadableContentPoolInfo(SessionSecurityToken token, System.AsyncCallback callback, object asyncState);
        
        int EndCountUploadableContentPoolInfo(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetUploada" +
            "bleContentPoolInfoListWithPaging", ReplyAction = "http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetUploada" +
            "bleContentPoolInfoListWithPagingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetUploada" +
            "bleContentPoolInfoListWithPagingMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.LibraryCore.WebServices.MDContentPoolUploadInfo[] GetUploadableContentPoolInfoListWithPaging(int startIndex, int endIndex, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetUploada" +
            "bleContentPoolInfoListWithPaging", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetUploada" +
            "bleContentPoolInfoListWithPagingResponse")]
        System.IAsyncResult BeginGetUploadableContentPoolInfoListWithPaging(int startIndex, int endIndex, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.LibraryCore.WebServices.MDContentPoolUploadInfo[] EndGetUploadableContentPoolInfoListWithPaging(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountUpload" +
            "ableContentPoolInfo2", ReplyAction = "http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountUpload" +
            "ableContentPoolInfo2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountUpload" +
            "ableContentPoolInfo2MobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        int CountUploadableContentPoolInfo2(int selector, SessionSecurityToken token);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountUpload" +
            "ableContentPoolInfo2", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountUpload" +
            "ableContentPoolInfo2Response")]
        System.IAsyncResult BeginCountUploadableContentPoolInfo2(int selector, SessionSecurityToken token, System.AsyncCallback callback, object asyncState);
        
        int EndCountUploadableContentPoolInfo2(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetUploada" +
            "bleContentPoolInfoListWithPaging2", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetUploada" +
            "bleContentPoolInfoListWithPaging2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetUploada" +
            "bleContentPoolInfoListWithPaging2MobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.LibraryCore.WebServices.MDContentPoolUploadInfo[] GetUploadableContentPoolInfoListWithPaging2(int startIndex, int endIndex, int selector, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetUploada" +
            "bleContentPoolInfoListWithPaging2", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetUploada" +
            "bleContentPoolInfoListWithPaging2Response")]
        System.IAsyncResult BeginGetUploadableContentPoolInfoListWithPaging2(int startIndex, int endIndex, int selector, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.LibraryCore.WebServices.MDContentPoolUploadInfo[] EndGetUploadableContentPoolInfoListWithPaging2(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountPoolColl" +
            "ectionUploadInfo", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountPoolColl" +
            "ectionUploadInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountPoolColl" +
            "ectionUploadInfoMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        int CountPoolCollectionUploadInfo(long[] poolIdList, SessionSecurityToken token);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountPoolColl" +
            "ectionUploadInfo", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountPoolColl" +
            "ectionUploadInfoResponse")]
        System.IAsyncResult BeginCountPoolCollectionUploadInfo(long[] poolIdList, SessionSecurityToken token, System.AsyncCallback callback, object asyncState);
        
        int EndCountPoolCollectionUploadInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetPoolColl" +
            "ectionUploadInfo", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetPoolColl" +
            "ectionUploadInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetPoolColl" +
            "ectionUploadInfoMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.LibraryCore.WebServices.MDPoolCollectionUploadInfo[] GetPoolCollectionUploadInfo(long[] poolIdList, int startIndex, int endIndex, SessionSecurityToken token);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetPoolColl" +
            "ectionUploadInfo", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetPoolColl" +
            "ectionUploadInfoResponse")]
        System.IAsyncResult BeginGetPoolCollectionUploadInfo(long[] poolIdList, int startIndex, int endIndex, SessionSecurityToken token, System.AsyncCallback callback, object asyncState);
        
        Renmevik.LibraryCore.WebServices.MDPoolCollectionUploadInfo[] EndGetPoolCollectionUploadInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateMediaU" +
            "ploadSessionContext", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateMediaU" +
            "ploadSessionContextResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateMediaU" +
            "ploadSessionContextMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.Library.Web.CBSUploadContextAck CreateMediaUploadSessionContext(long collectionId, Renmevik.Library.Web.CBSUploadContextRequest request, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateMediaU" +
            "ploadSessionContext", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateMediaU" +
            "ploadSessionContextResponse")]
        System.IAsyncResult BeginCreateMediaUploadSessionContext(long collectionId, Renmevik.Library.Web.CBSUploadContextRequest request, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.Library.Web.CBSUploadContextAck EndCreateMediaUploadSessionContext(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateMediaU" +
            "ploadSessionContextForContentPool", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateMediaU" +
            "ploadSessionContextForContentPoolResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateMediaU" +
            "ploadSessionContextForContentPoolMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.Library.Web.CBSUploadContextAck CreateMediaUploadSessionContextForContentPool(long poolId, Renmevik.Library.Web.CBSUploadContextRequest request, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateMediaU" +
            "ploadSessionContextForContentPool", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CreateMediaU" +
            "ploadSessionContextForContentPoolResponse")]
        System.IAsyncResult BeginCreateMediaUploadSessionContextForContentPool(long poolId, Renmevik.Library.Web.CBSUploadContextRequest request, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.Library.Web.CBSUploadContextAck EndCreateMediaUploadSessionContextForContentPool(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/AddDocument" +
            "ToCollection", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/AddDocument" +
            "ToCollectionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/AddDocument" +
            "ToCollectionMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        string AddDocumentToCollection(long collectionId, string document, SessionSecurityToken securityToken, bool directMediaUpload);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/AddDocument" +
            "ToCollection", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/AddDocument" +
            "ToCollectionResponse")]
        System.IAsyncResult BeginAddDocumentToCollection(long collectionId, string document, SessionSecurityToken securityToken, bool directMediaUpload, System.AsyncCallback callback, object asyncState);
        
        string EndAddDocumentToCollection(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetDocument" +
            "FromCollection", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetDocument" +
            "FromCollectionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetDocument" +
            "FromCollectionMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        string GetDocumentFromCollection(long collectionId, long docId, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetDocument" +
            "FromCollection", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetDocument" +
            "FromCollectionResponse")]
        System.IAsyncResult BeginGetDocumentFromCollection(long collectionId, long docId, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        string EndGetDocumentFromCollection(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetAttached" +
            "FileList", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetAttached" +
            "FileListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetAttached" +
            "FileListMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.Library.Base.DownloadFileInfo[] GetAttachedFileList(long collectionId, long matchId, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetAttached" +
            "FileList", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetAttached" +
            "FileListResponse")]
        System.IAsyncResult BeginGetAttachedFileList(long collectionId, long matchId, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.Library.Base.DownloadFileInfo[] EndGetAttachedFileList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/AddTaggingTe" +
            "mplateToChannel", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/AddTaggingTe" +
            "mplateToChannelResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/AddTaggingTe" +
            "mplateToChannelMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        void AddTaggingTemplateToChannel(long channelId, string taggingTemplate, SessionSecurityToken securityToken, bool directUpload);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/AddTaggingTe" +
            "mplateToChannel", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/AddTaggingTe" +
            "mplateToChannelResponse")]
        System.IAsyncResult BeginAddTaggingTemplateToChannel(long channelId, string taggingTemplate, SessionSecurityToken securityToken, bool directUpload, System.AsyncCallback callback, object asyncState);
        
        void EndAddTaggingTemplateToChannel(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetTaggingTe" +
            "mplateInfoList", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetTaggingTe" +
            "mplateInfoListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetTaggingTe" +
            "mplateInfoListMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.Library.Base.TaggingTemplateBasic[] GetTaggingTemplateInfoList(long channelId, int startIndex, int endIndex, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetTaggingTe" +
            "mplateInfoList", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetTaggingTe" +
            "mplateInfoListResponse")]
        System.IAsyncResult BeginGetTaggingTemplateInfoList(long channelId, int startIndex, int endIndex, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.Library.Base.TaggingTemplateBasic[] EndGetTaggingTemplateInfoList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetTaggingTe" +
            "mplate", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetTaggingTe" +
            "mplateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetTaggingTe" +
            "mplateMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        string GetTaggingTemplate(string tagginTemplateRef, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetTaggingTe" +
            "mplate", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetTaggingTe" +
            "mplateResponse")]
        System.IAsyncResult BeginGetTaggingTemplate(string tagginTemplateRef, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        string EndGetTaggingTemplate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/DeleteTag" +
            "gingTemplate", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/DeleteTag" +
            "gingTemplateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/DeleteTag" +
            "gingTemplateMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        void DeleteTaggingTemplate(string tagginTemplateRef, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/DeleteTag" +
            "gingTemplate", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/DeleteTag" +
            "gingTemplateResponse")]
        System.IAsyncResult BeginDeleteTaggingTemplate(string tagginTemplateRef, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteTaggingTemplate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/RenameTagg" +
            "ingTemplate", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/RenameTagg" +
            "ingTemplateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/RenameTagg" +
            "ingTemplateMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        void RenameTaggingTemplate(string tagginTemplateRef, string newName, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/RenameTagg" +
            "ingTemplate", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/RenameTagg" +
            "ingTemplateResponse")]
        System.IAsyncResult BeginRenameTaggingTemplate(string tagginTemplateRef, string newName, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        void EndRenameTaggingTemplate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetLibraryIt" +
            "emSynchInfo", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetLibraryIt" +
            "emSynchInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetLibraryIt" +
            "emSynchInfoMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.LibraryCore.WebServices.SynchSnapshot GetLibraryItemSynchInfo(long poolId, int target, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetLibraryIt" +
            "emSynchInfo", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetLibraryIt" +
            "emSynchInfoResponse")]
        System.IAsyncResult BeginGetLibraryItemSynchInfo(long poolId, int target, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.LibraryCore.WebServices.SynchSnapshot EndGetLibraryItemSynchInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetDocument" +
            "ForSynchronization", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetDocument" +
            "ForSynchronizationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetDocument" +
            "ForSynchronizationMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        string GetDocumentForSynchronization(long docId, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetDocument" +
            "ForSynchronization", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetDocument" +
            "ForSynchronizationResponse")]
        System.IAsyncResult BeginGetDocumentForSynchronization(long docId, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        string EndGetDocumentForSynchronization(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/AddDocument" +
            "ToCollectionsWithSynch", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/AddDocument" +
            "ToCollectionsWithSynchResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/AddDocument" +
            "ToCollectionsWithSynchMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.LibraryCore.WebServices.DocUploadUpdateSynchData AddDocumentToCollectionsWithSynch(long[] coolIdList, string document, SessionSecurityToken securityToken, bool directUpload);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/AddDocument" +
            "ToCollectionsWithSynch", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/AddDocument" +
            "ToCollectionsWithSynchResponse")]
        System.IAsyncResult BeginAddDocumentToCollectionsWithSynch(long[] coolIdList, string document, SessionSecurityToken securityToken, bool directUpload, System.AsyncCallback callback, object asyncState);
        
        Renmevik.LibraryCore.WebServices.DocUploadUpdateSynchData EndAddDocumentToCollectionsWithSynch(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/DeleteDocu" +
            "mentInPool", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/DeleteDocu" +
            "mentInPoolResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/DeleteDocu" +
            "mentInPoolMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        void DeleteDocumentInPool(long docId, SessionSecurityToken securityToken, System.Nullable<System.DateTime> optionalDeletionTS);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/DeleteDocu" +
            "mentInPool", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/DeleteDocu" +
            "mentInPoolResponse")]
        System.IAsyncResult BeginDeleteDocumentInPool(long docId, SessionSecurityToken securityToken, System.Nullable<System.DateTime> optionalDeletionTS, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteDocumentInPool(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/Synchroni" +
            "zeDocument", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/Synchroni" +
            "zeDocumentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/Synchroni" +
            "zeDocumentMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.LibraryCore.WebServices.DocUploadUpdateSynchData SynchronizeDocument(string document, SessionSecurityToken securityToken, bool directUpload);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/Synchroni" +
            "zeDocument", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/Synchroni" +
            "zeDocumentResponse")]
        System.IAsyncResult BeginSynchronizeDocument(string document, SessionSecurityToken securityToken, bool directUpload, System.AsyncCallback callback, object asyncState);
        
        Renmevik.LibraryCore.WebServices.DocUploadUpdateSynchData EndSynchronizeDocument(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetCollec" +
            "tionForSynchronization", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetCollec" +
            "tionForSynchronizationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetCollec" +
            "tionForSynchronizationMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.LibraryCore.WebServices.CollectionFullSynchData[] GetCollectionForSynchronization(long[] coolIdList, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetCollec" +
            "tionForSynchronization", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetCollec" +
            "tionForSynchronizationResponse")]
        System.IAsyncResult BeginGetCollectionForSynchronization(long[] coolIdList, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.LibraryCore.WebServices.CollectionFullSynchData[] EndGetCollectionForSynchronization(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/AddSynchron" +
            "izedCollection", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/AddSynchron" +
            "izedCollectionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/AddSynchron" +
            "izedCollectionMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.LibraryCore.WebServices.CollUploadUpdateSynchData AddSynchronizedCollection(long poolId, Renmevik.LibraryCore.WebServices.CollUploadSynchData data, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/AddSynchron" +
            "izedCollection", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/AddSynchron" +
            "izedCollectionResponse")]
        System.IAsyncResult BeginAddSynchronizedCollection(long poolId, Renmevik.LibraryCore.WebServices.CollUploadSynchData data, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.LibraryCore.WebServices.CollUploadUpdateSynchData EndAddSynchronizedCollection(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/DeleteSync" +
            "hronizedCollection", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/DeleteSync" +
            "hronizedCollectionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/DeleteSync" +
            "hronizedCollectionMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        void DeleteSynchronizedCollection(long collId, SessionSecurityToken securityToken, System.Nullable<System.DateTime> optionalDeletionTS);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/DeleteSync" +
            "hronizedCollection", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/DeleteSync" +
            "hronizedCollectionResponse")]
        System.IAsyncResult BeginDeleteSynchronizedCollection(long collId, SessionSecurityToken securityToken, System.Nullable<System.DateTime> optionalDeletionTS, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteSynchronizedCollection(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/Synchroni" +
            "zeCollection", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/Synchroni" +
            "zeCollectionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/Synchroni" +
            "zeCollectionMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        void SynchronizeCollection(long collId, Renmevik.LibraryCore.WebServices.CollUploadSynchData data, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/Synchroni" +
            "zeCollection", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/Synchroni" +
            "zeCollectionResponse")]
        System.IAsyncResult BeginSynchronizeCollection(long collId, Renmevik.LibraryCore.WebServices.CollUploadSynchData data, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        void EndSynchronizeCollection(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/Synchroni" +
            "zeDocumentCollectionLinks", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/Synchroni" +
            "zeDocumentCollectionLinksResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/Synchroni" +
            "zeDocumentCollectionLinksMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        void SynchronizeDocumentCollectionLinks(Renmevik.LibraryCore.WebServices.CollDocLinksUpdateSynchInfo data, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/Synchroni" +
            "zeDocumentCollectionLinks", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/Synchroni" +
            "zeDocumentCollectionLinksResponse")]
        System.IAsyncResult BeginSynchronizeDocumentCollectionLinks(Renmevik.LibraryCore.WebServices.CollDocLinksUpdateSynchInfo data, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        void EndSynchronizeDocumentCollectionLinks(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/IsSynchroR" +
            "equired", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/IsSynchroR" +
            "equiredResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/IsSynchroR" +
            "equiredMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        bool IsSynchroRequired(long pooldId, System.DateTime lastSynchUTCTimestamp, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/IsSynchroR" +
            "equired", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/IsSynchroR" +
            "equiredResponse")]
        System.IAsyncResult BeginIsSynchroRequired(long pooldId, System.DateTime lastSynchUTCTimestamp, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        bool EndIsSynchroRequired(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetNavigati" +
            "onTreeDefinitionList", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetNavigati" +
            "onTreeDefinitionListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetNavigati" +
            "onTreeDefinitionListMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.Library.Base.NavigationTreeDefinition[] GetNavigationTreeDefinitionList(long channelId, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetNavigati" +
            "onTreeDefinitionList", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetNavigati" +
            "onTreeDefinitionListResponse")]
        System.IAsyncResult BeginGetNavigationTreeDefinitionList(long channelId, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.Library.Base.NavigationTreeDefinition[] EndGetNavigationTreeDefinitionList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetNavigati" +
            "onGroupList", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetNavigati" +
            "onGroupListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetNavigati" +
            "onGroupListMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.Library.Base.NavigationGroup[] GetNavigationGroupList(long channelId, Renmevik.Library.Base.NavigationContext navigationContext, bool resultIsDocument, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetNavigati" +
            "onGroupList", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetNavigati" +
            "onGroupListResponse")]
        System.IAsyncResult BeginGetNavigationGroupList(long channelId, Renmevik.Library.Base.NavigationContext navigationContext, bool resultIsDocument, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.Library.Base.NavigationGroup[] EndGetNavigationGroupList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetFilterL" +
            "ist", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetFilterL" +
            "istResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetFilterL" +
            "istMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.Library.Base.NavigationGroup[] GetFilterList(long channelId, Renmevik.Library.Base.NavigationPath navigationPath, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetFilterL" +
            "ist", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetFilterL" +
            "istResponse")]
        System.IAsyncResult BeginGetFilterList(long channelId, Renmevik.Library.Base.NavigationPath navigationPath, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.Library.Base.NavigationGroup[] EndGetFilterList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SearchMatc" +
            "hInChannelWithPaging", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SearchMatc" +
            "hInChannelWithPagingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SearchMatc" +
            "hInChannelWithPagingMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.Library.Base.MatchBasic[] SearchMatchInChannelWithPaging(out int totalCount, long channelId, System.Nullable<byte> docKind, Renmevik.Library.Base.SearchContext searchcontext, int startIndex, int endIndex, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SearchMatc" +
            "hInChannelWithPaging", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SearchMatc" +
            "hInChannelWithPagingResponse")]
        System.IAsyncResult BeginSearchMatchInChannelWithPaging(long channelId, System.Nullable<byte> docKind, Renmevik.Library.Base.SearchContext searchcontext, int startIndex, int endIndex, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.Library.Base.MatchBasic[] EndSearchMatchInChannelWithPaging(out int totalCount, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SearchMatc" +
            "hInCollectionWithPaging", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SearchMatc" +
            "hInCollectionWithPagingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SearchMatc" +
            "hInCollectionWithPagingMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.Library.Base.MatchBasic[] SearchMatchInCollectionWithPaging(out int totalCount, long collectionId, System.Nullable<byte> docKind, Renmevik.Library.Base.SearchContext searchcontext, int startIndex, int endIndex, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SearchMatc" +
            "hInCollectionWithPaging", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SearchMatc" +
            "hInCollectionWithPagingResponse")]
        System.IAsyncResult BeginSearchMatchInCollectionWithPaging(long collectionId, System.Nullable<byte> docKind, Renmevik.Library.Base.SearchContext searchcontext, int startIndex, int endIndex, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.Library.Base.MatchBasic[] EndSearchMatchInCollectionWithPaging(out int totalCount, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountSearc" +
            "hMatchInChannel", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountSearc" +
            "hMatchInChannelResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountSearc" +
            "hMatchInChannelMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        int CountSearchMatchInChannel(long channelId, Renmevik.Library.Base.SearchContext searchcontext, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountSearc" +
            "hMatchInChannel", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountSearc" +
            "hMatchInChannelResponse")]
        System.IAsyncResult BeginCountSearchMatchInChannel(long channelId, Renmevik.Library.Base.SearchContext searchcontext, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        int EndCountSearchMatchInChannel(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountSearc" +
            "hMatchInCollection", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountSearc" +
            "hMatchInCollectionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountSearc" +
            "hMatchInCollectionMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        int CountSearchMatchInCollection(long collectionId, Renmevik.Library.Base.SearchContext searchcontext, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountSearc" +
            "hMatchInCollection", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountSearc" +
            "hMatchInCollectionResponse")]
        System.IAsyncResult BeginCountSearchMatchInCollection(long collectionId, Renmevik.Library.Base.SearchContext searchcontext, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        int EndCountSearchMatchInCollection(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountSearc" +
            "hSegmentInChannel", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountSearc" +
            "hSegmentInChannelResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountSearc" +
            "hSegmentInChannelMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        int CountSearchSegmentInChannel(long channelId, long collectionId, Renmevik.Library.Base.SearchContext searchcontext, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountSearc" +
            "hSegmentInChannel", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountSearc" +
            "hSegmentInChannelResponse")]
        System.IAsyncResult BeginCountSearchSegmentInChannel(long channelId, long collectionId, Renmevik.Library.Base.SearchContext searchcontext, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        int EndCountSearchSegmentInChannel(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SearchSegme" +
            "ntInChannelWithPaging", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SearchSegme" +
            "ntInChannelWithPagingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SearchSegme" +
            "ntInChannelWithPagingMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.Library.Base.SegmentSearchInfo[] SearchSegmentInChannelWithPaging(out int totalCount, long channelId, long collectionId, System.Nullable<byte> docKind, Renmevik.Library.Base.SearchContext searchcontext, int startIndex, int endIndex, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SearchSegme" +
            "ntInChannelWithPaging", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SearchSegme" +
            "ntInChannelWithPagingResponse")]
        System.IAsyncResult BeginSearchSegmentInChannelWithPaging(long channelId, long collectionId, System.Nullable<byte> docKind, Renmevik.Library.Base.SearchContext searchcontext, int startIndex, int endIndex, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.Library.Base.SegmentSearchInfo[] EndSearchSegmentInChannelWithPaging(out int totalCount, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SearchSegme" +
            "ntInCollectionWithPaging", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SearchSegme" +
            "ntInCollectionWithPagingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SearchSegme" +
            "ntInCollectionWithPagingMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.Library.Base.SegmentSearchInfo[] SearchSegmentInCollectionWithPaging(out int totalCount, long collectionId, System.Nullable<byte> docKind, Renmevik.Library.Base.SearchContext searchcontext, int startIndex, int endIndex, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SearchSegme" +
            "ntInCollectionWithPaging", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/SearchSegme" +
            "ntInCollectionWithPagingResponse")]
        System.IAsyncResult BeginSearchSegmentInCollectionWithPaging(long collectionId, System.Nullable<byte> docKind, Renmevik.Library.Base.SearchContext searchcontext, int startIndex, int endIndex, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.Library.Base.SegmentSearchInfo[] EndSearchSegmentInCollectionWithPaging(out int totalCount, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSceneLi" +
            "stForDocument", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSceneLi" +
            "stForDocumentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSceneLi" +
            "stForDocumentMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.Library.Base.MDSceneBasic[] GetSceneListForDocument(long collectionId, long matchId, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSceneLi" +
            "stForDocument", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSceneLi" +
            "stForDocumentResponse")]
        System.IAsyncResult BeginGetSceneListForDocument(long collectionId, long matchId, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.Library.Base.MDSceneBasic[] EndGetSceneListForDocument(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetScenesIn" +
            "foList", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetScenesIn" +
            "foListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetScenesIn" +
            "foListMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.Library.Base.MDSceneBasic[] GetScenesInfoList(long[] sceneIdColl, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetScenesIn" +
            "foList", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetScenesIn" +
            "foListResponse")]
        System.IAsyncResult BeginGetScenesInfoList(long[] sceneIdColl, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.Library.Base.MDSceneBasic[] EndGetScenesInfoList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSceneEx" +
            "tendedInfo", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSceneEx" +
            "tendedInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSceneEx" +
            "tendedInfoMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.Library.Base.SceneExtended GetSceneExtendedInfo(long collectionId, long sceneId, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSceneEx" +
            "tendedInfo", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSceneEx" +
            "tendedInfoResponse")]
        System.IAsyncResult BeginGetSceneExtendedInfo(long collectionId, long sceneId, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.Library.Base.SceneExtended EndGetSceneExtendedInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSegment" +
            "ListForDocument", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSegment" +
            "ListForDocumentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSegment" +
            "ListForDocumentMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.Library.Base.SegmentBasic[] GetSegmentListForDocument(long collectionId, long matchId, SessionSecurityToken securityToken);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSegment" +
            "ListForDocument", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetSegment" +
            "ListForDocumentResponse")]
        System.IAsyncResult BeginGetSegmentListForDocument(long collectionId, long matchId, SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState);
        
        Renmevik.Library.Base.SegmentBasic[] EndGetSegmentListForDocument(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/Increment" +
            "ViewCount", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/Increment" +
            "ViewCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/Increment" +
            "ViewCountMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        void IncrementViewCount(long collectionId, long matchid, SessionSecurityToken token);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/Increment" +
            "ViewCount", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/Increment" +
            "ViewCountResponse")]
        System.IAsyncResult BeginIncrementViewCount(long collectionId, long matchid, SessionSecurityToken token, System.AsyncCallback callback, object asyncState);
        
        void EndIncrementViewCount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/Increment" +
            "SegmentViewCount", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/Increment" +
            "SegmentViewCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/Increment" +
            "SegmentViewCountMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        void IncrementSegmentViewCount(long collectionId, long segmentId, SessionSecurityToken token);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/Increment" +
            "SegmentViewCount", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/Increment" +
            "SegmentViewCountResponse")]
        System.IAsyncResult BeginIncrementSegmentViewCount(long collectionId, long segmentId, SessionSecurityToken token, System.AsyncCallback callback, object asyncState);
        
        void EndIncrementSegmentViewCount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/AddDocume" +
            "ntToFavorite", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/AddDocume" +
            "ntToFavoriteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/AddDocume" +
            "ntToFavoriteMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        bool AddDocumentToFavorite(Renmevik.Library.Base.DCPReference contentReference, SessionSecurityToken token);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/AddDocume" +
            "ntToFavorite", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/AddDocume" +
            "ntToFavoriteResponse")]
        System.IAsyncResult BeginAddDocumentToFavorite(Renmevik.Library.Base.DCPReference contentReference, SessionSecurityToken token, System.AsyncCallback callback, object asyncState);
        
        bool EndAddDocumentToFavorite(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/RemoveDocu" +
            "mentFromFavorite", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/RemoveDocu" +
            "mentFromFavoriteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/RemoveDocu" +
            "mentFromFavoriteMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        void RemoveDocumentFromFavorite(Renmevik.Library.Base.DCPReference contentReference, SessionSecurityToken token);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/RemoveDocu" +
            "mentFromFavorite", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/RemoveDocu" +
            "mentFromFavoriteResponse")]
        System.IAsyncResult BeginRemoveDocumentFromFavorite(Renmevik.Library.Base.DCPReference contentReference, SessionSecurityToken token, System.AsyncCallback callback, object asyncState);
        
        void EndRemoveDocumentFromFavorite(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/IsDocumen" +
            "tAlreadyFavorite", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/IsDocumen" +
            "tAlreadyFavoriteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/IsDocumen" +
            "tAlreadyFavoriteMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        bool IsDocumentAlreadyFavorite(Renmevik.Library.Base.DCPReference contentReference, SessionSecurityToken token);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/IsDocumen" +
            "tAlreadyFavorite", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/IsDocumen" +
            "tAlreadyFavoriteResponse")]
        System.IAsyncResult BeginIsDocumentAlreadyFavorite(Renmevik.Library.Base.DCPReference contentReference, SessionSecurityToken token, System.AsyncCallback callback, object asyncState);
        
        bool EndIsDocumentAlreadyFavorite(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountFavor" +
            "iteDocument", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountFavor" +
            "iteDocumentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountFavor" +
            "iteDocumentMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        int CountFavoriteDocument(SessionSecurityToken token);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountFavor" +
            "iteDocument", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/CountFavor" +
            "iteDocumentResponse")]
        System.IAsyncResult BeginCountFavoriteDocument(SessionSecurityToken token, System.AsyncCallback callback, object asyncState);
        
        int EndCountFavoriteDocument(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetFavoriteDo" +
            "cumentList", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetFavoriteDo" +
            "cumentListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MobileDeviceService.MobileWebServiceFault), Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetFavoriteDo" +
            "cumentListMobileWebServiceFaultFault", Name="MobileWebServiceFault", Namespace="http://schemas.datacontract.org/2004/07/MobileDeviceService")]
        Renmevik.Library.Base.DCPReference[] GetFavoriteDocumentList(SessionSecurityToken token);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetFavoriteDo" +
            "cumentList", ReplyAction="http://www.renmevik.com/2007/12/MobileDeviceService/IMobileDeviceService/GetFavoriteDo" +
            "cumentListResponse")]
        System.IAsyncResult BeginGetFavoriteDocumentList(SessionSecurityToken token, System.AsyncCallback callback, object asyncState);
        
        Renmevik.Library.Base.DCPReference[] EndGetFavoriteDocumentList(System.IAsyncResult result);
    }
