namespace www.renmevik.com._2007._12.MobileDeviceService {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetPoolCollectionServiceKindEnum", Namespace="http://www.renmevik.com/2007/12/MobileDeviceService")]
    public enum GetPoolCollectionServiceKindEnum : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ChannelUserContent = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OtherChannelUserContent = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ChannelContent = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MemberContent = 4,
    }
}
