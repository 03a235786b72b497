/*
 * Carries one account's avatar data for a data-contract serializer: account id, user name, image
 * URL, background color, initial letter, and a flag that picks the initial over the image. Every
 * member is marked required, so the constructor gives each one a non-null default.
 */
using System;
using System.Runtime.Serialization;

using Renmevik.DCPSecurity.Base;

namespace Renmevik.DCPSecurity.Base
{
    /// <summary>
    /// ============================================================
    /// Avatar -> IsRequired = true
    /// ============================================================
    /// </summary>
    [DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013", Name = "AvatarInfo")] 
    public class AvatarInfo
    {
        public AvatarInfo()
        {
            // With these defaults a fresh instance serializes without null strings; -1 is the
            // account id it keeps until a caller sets one.
            this.AccountId = -1;
            this.UserName           = String.Empty;
            this.AvatarUrl          = String.Empty;
            this.BackgroundColor    = String.Empty;
            this.Initial            = String.Empty;
            this.ShowInitialInsteadOfAvatar = false;
        }

        [DataMember(Name = "aid", IsRequired = true, Order = 1)]
        public int AccountId { get; set; }

        [DataMember(Name = "un", IsRequired = true, Order = 1)]
        public string UserName { get; set; }

        [DataMember(Name = "au", IsRequired = true, Order = 1)]
        public string AvatarUrl { get; set; }

        [DataMember(Name = "bc", IsRequired = true, Order = 1)]
        public string BackgroundColor { get; set; }

        [DataMember(Name = "in", IsRequired = true, Order = 1)]
        public string Initial { get; set; }

        [DataMember(Name = "siioa", IsRequired = true, Order = 1)]
        public bool ShowInitialInsteadOfAvatar { get; set; }
    }
}
