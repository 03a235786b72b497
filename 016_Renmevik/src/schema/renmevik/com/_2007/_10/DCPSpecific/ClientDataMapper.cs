namespace schema.renmevik.com._2007._10.DCPSpecific {
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContract(Name = "SessionSecurityToken", Namespace = "http://schema.renmevik.com/2007/10/DCPSpecific")]
    public struct SessionSecurityToken : System.Runtime.Serialization.IExtensibleDataObject {
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        [System.Runtime.Serialization.DataMember(IsRequired = true)]
        public System.Guid Id { get; set; }
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContract(Name = "EncodingProfiles", Namespace = "http://schema.renmevik.com/2007/10/DCPSpecific", ItemName = "KeyValueOfEncodeProfileEnumbase64BinaryQxXGwNc9", KeyName = "Key", ValueName = "Value")]
    public class EncodingProfiles : System.Collections.Generic.Dictionary<Renmevik.LibraryCore.WebServices.EncodeProfileEnum, byte[]> {
        public EncodingProfiles() {
        }
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContract(Name = "GUIDisplayOrder", Namespace = "http://schema.renmevik.com/2007/10/DCPSpecific", ItemName = "GUIDisplayOrderItem")]
    public class GUIDisplayOrder : System.Collections.Generic.List<Renmevik.LibraryCore.WebServices.GUIDisplayOrderItem> {
        public GUIDisplayOrder() {
        }
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContract(Name = "GUISettingsProperties", Namespace = "http://schema.renmevik.com/2007/10/DCPSpecific", ItemName = "KeyValueOfstringstring", KeyName = "Key", ValueName = "Value")]
    public class GUISettingsProperties : System.Collections.Generic.Dictionary<string, string> {
        public GUISettingsProperties() {
        }
    }
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContract(Name = "KeywordTemplates", Namespace = "http://schema.renmevik.com/2007/10/DCPSpecific", ItemName = "KeywordTemplateItem")]
    public class KeywordTemplates : System.Collections.Generic.List<Renmevik.LibraryCore.WebServices.KeywordTemplateItem> {
        public KeywordTemplates() {
        }
    }
}
