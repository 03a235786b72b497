/*
 * Gives typed access to the login and sign-up UI strings kept in the embedded resource set named
 * "Renmevik.MonoDroidControl.Resources.MonoDroidStrings". A single ResourceManager is built lazily
 * on first use and shared by every string property. Its creation is guarded by a lock object,
 * which is itself created lazily with an atomic compare-exchange. Each property then looks up its
 * own key through that manager with the culture held in Culture. The nested ResourceNames class
 * repeats the same keys as constants, so callers can pass a key without reading its text.
 */
namespace Renmevik.MonoDroidControl.Resources
{
    [global::System.CodeDom.Compiler.GeneratedCode("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
    public class MonoDroidStrings
    {
        /// <summary>
        /// Stays null until the first read of ResourceManager, then holds one instance for the life
        /// of the process; nothing resets it, so a Culture change never rebuilds it.
        /// </summary>
        private static global::System.Resources.ResourceManager _resourceManager;

        /// <summary>
        /// Lock target used only while _resourceManager is being created; it is filled in on demand
        /// by InternalSyncObject rather than by a static initializer.
        /// </summary>
        private static object _internalSyncObject;

        public MonoDroidStrings()
        {
        }

        /// <summary>
        /// Returns the same object to every caller, even when several threads read it at once
        /// before it exists.
        /// </summary>
        public static object InternalSyncObject
        {
            get
            {
                if ((_internalSyncObject == null))
                {
                    // CompareExchange stores the new object only if the field is still null, so
                    // when two threads race, one object wins and the other thread's object is
                    // dropped; both then return the winner.
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(state: global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            // Double-checked creation: the outer null test skips the lock on every read after the
            // first, and the inner test under the lock stops a thread that waited on Enter from
            // building a second manager.
            get
            {
                if ((_resourceManager == null))
                {
                    // Enter sits before the try so that Exit in the finally only runs once the
                    // lock is really held.
                    global::System.Threading.Monitor.Enter(InternalSyncObject);
                    try
                    {
                        if ((_resourceManager == null))
                        {
                            // The base name must match the full name of the embedded resource in
                            // this assembly. If it does not, this line still succeeds, but every
                            // lookup fails later with MissingManifestResourceException.
                            global::System.Threading.Interlocked.Exchange<global::System.Resources.ResourceManager>(location1: ref _resourceManager, value: new global::System.Resources.ResourceManager("Renmevik.MonoDroidControl.Resources.MonoDroidStrings", typeof(MonoDroidStrings).Assembly));
                        }
                    }
                    finally
                    {
                        // Always releases the lock, even if the ResourceManager constructor
                        // throws, so later reads can retry instead of blocking.
                        global::System.Threading.Monitor.Exit(InternalSyncObject);
                    }
                }
                return _resourceManager;
            }
        }

        /// <summary>
        /// Null by default. ResourceManager.GetString treats a null culture as the current UI
        /// culture of the calling thread, so strings follow the device language unless this is set.
        /// </summary>
        private static global::System.Globalization.CultureInfo _resourceCulture;

        [global::System.ComponentModel.EditorBrowsableAttribute(state: global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            // Returns only what was assigned, not the culture actually in effect; a null here
            // still means lookups follow the current UI culture.
            get
            {
                return _resourceCulture;
            }
            // Static and process-wide: one assignment changes the language of every string
            // property for all threads. There is no locking, so set it before the UI reads any
            // strings.
            set
            {
                _resourceCulture = value;
            }
        }

        public static string IDS_ACCEPT_TERMS
        {
            get
            {
                // Looks the string up again on each read, with no caching. If the key is missing
                // for the chosen culture, the lookup falls back to its parent cultures and then to
                // the neutral resources, and returns null if no set has the key.
                return ResourceManager.GetString("IDS_ACCEPT_TERMS", _resourceCulture);
            }
        }

        public static string IDS_ACCESS_EMAIL_FACEBOOK
        {
            get
            {
                // The key literal must match the property name and the ResourceNames constant by
                // hand; renaming one of them alone leaves this property returning null.
                return ResourceManager.GetString("IDS_ACCESS_EMAIL_FACEBOOK", _resourceCulture);
            }
        }


        public static string IDS_ACCOUNT_CREATION_FAILED
        {
            get
            {
                // Same lookup pattern as the other properties: a read after a Culture change
                // returns the newly selected language at once, because no value is stored here.
                return ResourceManager.GetString("IDS_ACCOUNT_CREATION_FAILED", _resourceCulture);
            }
        }

        public static string IDS_CANCEL
        {
            get
            {
                // Callers should allow for null here, as for every property, when the resource
                // file lacks this key.
                return ResourceManager.GetString("IDS_CANCEL", _resourceCulture);
            }
        }

        public static string IDS_CONFIRM_PASSWORD
        {
            get
            {
                return ResourceManager.GetString("IDS_CONFIRM_PASSWORD", _resourceCulture);
            }
        }

        public static string IDS_DEFAULT_EMAIL
        {
            get
            {
                return ResourceManager.GetString("IDS_DEFAULT_EMAIL", _resourceCulture);
            }
        }

        public static string IDS_FACEBOOK_SIGN_IN
        {
            get
            {
                return ResourceManager.GetString("IDS_FACEBOOK_SIGN_IN", _resourceCulture);
            }
        }

        public static string IDS_FACEBOOK_SIGN_UP
        {
            get
            {
                return ResourceManager.GetString("IDS_FACEBOOK_SIGN_UP", _resourceCulture);
            }
        }

        public static string IDS_LOGIN_PROBLEM
        {
            get
            {
                return ResourceManager.GetString("IDS_LOGIN_PROBLEM", _resourceCulture);
            }
        }

        public static string IDS_LOGIN_TITLE
        {
            get
            {
                return ResourceManager.GetString("IDS_LOGIN_TITLE", _resourceCulture);
            }
        }

        public static string IDS_NEW_TO_RENMEVIK_TV
        {
            get
            {
                // The key text is used exactly as written in the resource file, so any change to
                // it must be made there too.
                return ResourceManager.GetString("IDS_NEW_TO_RENMEVIK_TV", _resourceCulture);
            }
        }

        public static string IDS_OK
        {
            get
            {
                return ResourceManager.GetString("IDS_OK", _resourceCulture);
            }
        }

        public static string IDS_OR_SEPARATOR
        {
            get
            {
                // Two separate keys, IDS_OR_SEPARATOR and IDS_ORSIGNUP_SEPARATOR, are looked up;
                // each can carry its own text in the resource file.
                return ResourceManager.GetString("IDS_OR_SEPARATOR", _resourceCulture);
            }
        }

        public static string IDS_OR_ORGANISATION
        {
            get
            {
                return ResourceManager.GetString("IDS_OR_ORGANISATION", _resourceCulture);
            }
        }

        public static string IDS_ORSIGNUP_SEPARATOR
        {
            get
            {
                return ResourceManager.GetString("IDS_ORSIGNUP_SEPARATOR", _resourceCulture);
            }
        }

        public static string IDS_SIGNIN_EXTERNAL
        {
            get
            {
                return ResourceManager.GetString("IDS_SIGNIN_EXTERNAL", _resourceCulture);
            }
        }

        public static string IDS_SIGNUP_EXTERNAL
        {
            get
            {
                return ResourceManager.GetString("IDS_SIGNUP_EXTERNAL", _resourceCulture);
            }
        }

        public static string IDS_SIGNUP_ALREADYACCOUNT
        {
            get
            {
                return ResourceManager.GetString("IDS_SIGNUP_ALREADYACCOUNT", _resourceCulture);
            }
        }

        public static string IDS_PASSWORD
        {
            get
            {
                return ResourceManager.GetString("IDS_PASSWORD", _resourceCulture);
            }
        }

        public static string IDS_SIGN_IN
        {
            get
            {
                return ResourceManager.GetString("IDS_SIGN_IN", _resourceCulture);
            }
        }

        public static string IDS_SIGN_IN_WITHORGANISATION
        {
            get
            {
                return ResourceManager.GetString("IDS_SIGN_IN_WITHORGANISATION", _resourceCulture);
            }
        }

        public static string IDS_SIGN_UP_WITHORGANISATION
        {
            get
            {
                return ResourceManager.GetString("IDS_SIGN_UP_WITHORGANISATION", _resourceCulture);
            }
        }

        public static string IDS_SIGN_OUT
        {
            get
            {
                return ResourceManager.GetString("IDS_SIGN_OUT", _resourceCulture);
            }
        }

        public static string IDS_SIGN_UP
        {
            get
            {
                return ResourceManager.GetString("IDS_SIGN_UP", _resourceCulture);
            }
        }

        public static string IDS_SIGNIN_FAILED
        {
            get
            {
                return ResourceManager.GetString("IDS_SIGNIN_FAILED", _resourceCulture);
            }
        }

        public static string IDS_SIGNUP_BUTTON
        {
            get
            {
                return ResourceManager.GetString("IDS_SIGNUP_BUTTON", _resourceCulture);
            }
        }

        public static string IDS_SIGNUP_PROMO
        {
            get
            {
                return ResourceManager.GetString("IDS_SIGNUP_PROMO", _resourceCulture);
            }
        }

        public static string IDS_TERMS
        {
            get
            {
                // Last of the lookup properties; a new string needs both a property like this one
                // and a constant in ResourceNames.
                return ResourceManager.GetString("IDS_TERMS", _resourceCulture);
            }
        }

        /// <summary>
        /// Holds the resource keys as compile-time constants with the same text as the property
        /// names. These constants are not used by the properties above, which repeat the literals.
        /// </summary>
        public class ResourceNames
        {
            /// <summary>
            /// Each value must stay equal to the literal used in the matching getter, or code that
            /// looks keys up through these names will disagree with the typed properties.
            /// </summary>
            public const string IDS_ACCEPT_TERMS = "IDS_ACCEPT_TERMS";

            public const string IDS_ACCESS_EMAIL_FACEBOOK = "IDS_ACCESS_EMAIL_FACEBOOK";

            public const string IDS_ACCOUNT_CREATION_FAILED = "IDS_ACCOUNT_CREATION_FAILED";

            public const string IDS_CANCEL = "IDS_CANCEL";

            public const string IDS_CONFIRM_PASSWORD = "IDS_CONFIRM_PASSWORD";

            public const string IDS_DEFAULT_EMAIL = "IDS_DEFAULT_EMAIL";

            public const string IDS_FACEBOOK_SIGN_IN = "IDS_FACEBOOK_SIGN_IN";

            public const string IDS_FACEBOOK_SIGN_UP = "IDS_FACEBOOK_SIGN_UP";

            public const string IDS_LOGIN_PROBLEM = "IDS_LOGIN_PROBLEM";

            public const string IDS_LOGIN_TITLE = "IDS_LOGIN_TITLE";

            public const string IDS_NEW_TO_RENMEVIK_TV = "IDS_NEW_TO_RENMEVIK_TV";

            public const string IDS_OK = "IDS_OK";

            public const string IDS_OR_SEPARATOR = "IDS_OR_SEPARATOR";

            public const string IDS_OR_ORGANISATION = "IDS_OR_ORGANISATION";

            public const string IDS_ORSIGNUP_SEPARATOR = "IDS_ORSIGNUP_SEPARATOR";

            public const string IDS_SIGNIN_EXTERNAL = "IDS_SIGNIN_EXTERNAL";

            public const string IDS_SIGNUP_EXTERNAL = "IDS_SIGNUP_EXTERNAL";

            public const string IDS_SIGNUP_ALREADYACCOUNT = "IDS_SIGNUP_ALREADYACCOUNT";

            public const string IDS_PASSWORD = "IDS_PASSWORD";

            public const string IDS_SIGN_IN = "IDS_SIGN_IN";

            public const string IDS_SIGN_IN_WITHORGANISATION = "IDS_SIGN_IN_WITHORGANISATION";

            public const string IDS_SIGN_UP_WITHORGANISATION = "IDS_SIGN_UP_WITHORGANISATION";

            public const string IDS_SIGN_OUT = "IDS_SIGN_OUT";

            public const string IDS_SIGN_UP = "IDS_SIGN_UP";

            public const string IDS_SIGNIN_FAILED = "IDS_SIGNIN_FAILED";

            public const string IDS_SIGNUP_BUTTON = "IDS_SIGNUP_BUTTON";

            public const string IDS_SIGNUP_PROMO = "IDS_SIGNUP_PROMO";

            /// <summary>
            /// A constant added here without an entry in the resource file compiles fine, but
            /// lookups with it return null.
            /// </summary>
            public const string IDS_TERMS = "IDS_TERMS";
        }
    }
}
