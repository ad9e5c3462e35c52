namespace Panel.JG.WSJGFirma {
    using System.Xml.Serialization;
    using Microsoft.Web.Services3;
    
    
    /// <remarks/>
    public delegate void SolicitudPeticionInfoAAPPRequestCompletedEventHandler(object sender, SolicitudPeticionInfoAAPPRequestCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void ConsultaInfoAAPPRequestCompletedEventHandler(object sender, ConsultaInfoAAPPRequestCompletedEventArgs e);
}
