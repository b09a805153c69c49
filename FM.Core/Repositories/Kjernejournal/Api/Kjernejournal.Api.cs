namespace FM.Core.Repositories.Kjernejournal.Api {
    using System.Runtime.Serialization;
    
    
    public interface IHelseIdTokenManager {
        
        string GetClientCredentialsAccessToken(string authorizationWardId);
        
        PatientTokenInformation GetUserAccessAndRefreshTokens(
                    System.Guid patientId, 
                    string authorizationData, 
                    string authorizationCodeVerifier, 
                    string authorizationWardId, 
                    bool forceTokenUpdate);
        
        string GetPatientTicket(
                    System.Guid patientId, 
                    string fnr, 
                    bool userAskedForConsent, 
                    FM.Common.ClientServerApi.ConsentValue patientConsent, 
                    string authorizationWardId);
        
        string GetEnterpriseAccessToken(
                    string helseIdClientId, 
                    string helseIdRedirectUrl, 
                    string authorizationData, 
                    string authorizationCodeVerifier, 
                    string certificateThumbprint, 
                    string organizationEnhId, 
                    string authorizationWardId);
    }
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.10.19.0 (Newtonsoft.Json v9.0.0.0)")]
    public enum SamtykkeLasteResepter {
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="HPMOTTATTSAMTYKKE")]
        HPMOTTATTSAMTYKKE = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="HPAKUTT")]
        HPAKUTT = 1,
    }
    
    /// <summary>
    /// Samtykke eller hjemler basert på samtykke for å spørre om sperringer av legemidler.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.10.19.0 (Newtonsoft.Json v9.0.0.0)")]
    public enum SamtykkeSperretLegemidler {
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="HPMOTTATTSAMTYKKE")]
        HPMOTTATTSAMTYKKE = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="HPAKUTT")]
        HPAKUTT = 1,
    }
}
