/*
 * Declares the result types that XmlSerializer fills from the PeticionInfoAAPP and
 * ConsultaInfoAAPP responses, together with completion event arguments that carry those results.
 * Each event-args class stores the result and error state passed to its constructor. Its Result
 * getter throws before returning when the operation failed or was cancelled.
 * RespuestaConsultaInfoAAPP also keeps an element named DatosInfoAAPP as a raw XmlElement through
 * XmlAnyElement, instead of mapping it to typed fields.
 */
namespace Panel.JG.WSJGFirma {
    using System.Xml.Serialization;
    using Microsoft.Web.Services3;
    
    
    /// <remarks/>
    public delegate void SolicitudPeticionInfoAAPPRequestCompletedEventHandler(object sender, SolicitudPeticionInfoAAPPRequestCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void ConsultaInfoAAPPRequestCompletedEventHandler(object sender, ConsultaInfoAAPPRequestCompletedEventArgs e);
    
    /// <remarks/>
    public partial class SolicitudPeticionInfoAAPPRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Holds whatever the constructor received, null included, and is read only through Result.
        /// </summary>
        private RespuestaPeticionInfoAAPP result;
        
        /// <remarks/>
        public SolicitudPeticionInfoAAPPRequestCompletedEventArgs(RespuestaPeticionInfoAAPP result, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.result = result;
        }
        
        /// <remarks/>
        public RespuestaPeticionInfoAAPP Result {
            get {
                // RaiseExceptionIfNecessary throws InvalidOperationException if the call was
                // cancelled, or a TargetInvocationException wrapping the recorded error. The
                // stored result is returned only after success.
                this.RaiseExceptionIfNecessary();
                return this.result;
            }
        }
    }
    
    /// <remarks/>
    public partial class ConsultaInfoAAPPRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private RespuestaConsultaInfoAAPP result;
        
        /// <remarks/>
        public ConsultaInfoAAPPRequestCompletedEventArgs(RespuestaConsultaInfoAAPP result, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.result = result;
        }
        
        /// <remarks/>
        public RespuestaConsultaInfoAAPP Result {
            get {
                // This is the same guard as
                // SolicitudPeticionInfoAAPPRequestCompletedEventArgs.Result: a failed or cancelled
                // call throws here instead of returning the stored result.
                this.RaiseExceptionIfNecessary();
                return this.result;
            }
        }
    }
    
    /// <remarks/>
    public partial class RespuestaPeticionInfoAAPP {
        
        /// <remarks/>
        public string IdPeticionInfoAAPP;
        
        /// <remarks/>
        public string TipoError;
        
        /// <remarks/>
        public string DescripcionError;
    }
    
    /// <remarks/>
    public partial class RespuestaConsultaInfoAAPP {
        
        /// <remarks/>
        public string IdPeticionInfoAAPP;
        
        /// <remarks/>
        public string TipoError;
        
        /// <remarks/>
        public string DescripcionError;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute("DatosInfoAAPP")]
        public System.Xml.XmlElement DatosInfoAAPP;
    }
}
