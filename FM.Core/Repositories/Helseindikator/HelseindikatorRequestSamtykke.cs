namespace FM.Core.Repositories.Helseindikator {
    using System = global::System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.10.19.0 (Newtonsoft.Json v9.0.0.0)")]
    public enum HelseindikatorRequestSamtykke {
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="HPMOTTATTSAMTYKKE")]
        HPMOTTATTSAMTYKKE = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="HPAKUTT")]
        HPAKUTT = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="HPUNNTAK")]
        HPUNNTAK = 2,
    }
    
}
