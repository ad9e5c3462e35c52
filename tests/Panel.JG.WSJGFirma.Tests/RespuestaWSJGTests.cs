/*
 * Builds SOAP envelopes around hand-written responses and feeds them to the peticion and consulta
 * readers, checking the fields each one extracts. It also checks that parse failures surface as
 * UserException with the original cause kept as InnerException. The last test checks that the
 * completed-event delegates deliver the result object unchanged, or throw when an error is
 * supplied.
 */
namespace ServiciosJGExpediente.service.Tests
{
    using System;
    using System.Reflection;
    using System.Xml;
    using Panel.JG.WSJGFirma;
    using Xunit;

    public class RespuestaWSJGTests
    {
        /// <summary>
        /// Respuesta SOAP con la forma Envelope/Body/{operacion}Response/{operacion}Result/Informacion/{respuesta}
        /// </summary>
        private static String Soap(String operacion, String respuesta)
        {
            // For operacion "X" this nests the response as
            // Envelope/Body/XResponse/XResult/Informacion, after an empty soapenv:Header.
            return "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\"><soapenv:Header/><soapenv:Body>"
                + "<" + operacion + "Response><" + operacion + "Result><Informacion>" + respuesta
                + "</Informacion></" + operacion + "Result></" + operacion + "Response></soapenv:Body></soapenv:Envelope>";
        }

        /// <summary>
        /// Both response kinds reuse these three elements, so every test expects "P-17", "E1" and
        /// "Sin datos".
        /// </summary>
        private const String Campos = "<IdPeticionInfoAAPP>P-17</IdPeticionInfoAAPP><TipoError>E1</TipoError><DescripcionError>Sin datos</DescripcionError>";

        private static RespuestaPeticionInfoAAPP Peticion()
        {
            return new RespuestaWSJGPeticionInfoAAPP().TrataRespuestaSoapFirmada(
                Soap("SolicitudPeticionInfoAAPPRequest", "<RespuestaPeticionInfoAAPP>" + Campos + "</RespuestaPeticionInfoAAPP>"));
        }

        /// <summary>
        /// Test is set before parsing, and the theory below expects identical output for true and
        /// false.
        /// </summary>
        private static RespuestaConsultaInfoAAPP Consulta(bool test)
        {
            RespuestaWSJGConsultaInfoAAPP ws = new RespuestaWSJGConsultaInfoAAPP();
            ws.Test = test;
            return ws.TrataRespuestaSoapFirmada(Soap("ConsultaInfoAAPPRequest", "<RespuestaConsultaInfoAAPP>" + Campos
                + "<DatosInfoAAPP><Administracion>AEAT</Administracion><Administracion>TGSS</Administracion></DatosInfoAAPP></RespuestaConsultaInfoAAPP>"));
        }

        [Fact]
        public void PeticionInfoAAPP_LeeLosCampos()
        {
            RespuestaPeticionInfoAAPP r = Peticion();
            Assert.Equal("P-17", r.IdPeticionInfoAAPP);
            Assert.Equal("E1", r.TipoError);
            Assert.Equal("Sin datos", r.DescripcionError);
        }

        /// <summary>
        /// Plain text fails as XmlException. A well-formed envelope whose innermost element is not
        /// the expected response fails as InvalidOperationException. Both must arrive wrapped
        /// unchanged, since UserException passes the caught exception as its inner one.
        /// </summary>
        [Theory]
        [InlineData("no es xml", typeof(XmlException))]
        [InlineData("<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\"><soapenv:Body><a><b><c><Otra/></c></b></a></soapenv:Body></soapenv:Envelope>", typeof(InvalidOperationException))]
        public void PeticionInfoAAPP_ErrorEnvuelveLaCausa(String respuesta, Type causa)
        {
            UserException e = Assert.Throws<UserException>(() => new RespuestaWSJGPeticionInfoAAPP().TrataRespuestaSoapFirmada(respuesta));
            Assert.IsType(causa, e.InnerException);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ConsultaInfoAAPP_LeeLosCamposYTodasLasAdministraciones(bool test)
        {
            RespuestaConsultaInfoAAPP r = Consulta(test);
            Assert.Equal("P-17", r.IdPeticionInfoAAPP);
            Assert.Equal("E1", r.TipoError);
            Assert.Equal("Sin datos", r.DescripcionError);
            // DatosInfoAAPP stays an XmlNode, so repeated Administracion children are all kept, in
            // document order.
            XmlNodeList administraciones = r.DatosInfoAAPP.SelectNodes("Administracion");
            Assert.Equal(2, administraciones.Count);
            Assert.Equal("AEAT", administraciones[0].InnerText);
            Assert.Equal("TGSS", administraciones[1].InnerText);
        }

        [Fact]
        public void Delegados_EntreganLaRespuestaOElError()
        {
            RespuestaPeticionInfoAAPP peticion = Peticion();
            RespuestaConsultaInfoAAPP consulta = Consulta(false);
            object leidaPeticion = null, leidaConsulta = null;
            SolicitudPeticionInfoAAPPRequestCompletedEventHandler hp = (s, e) => leidaPeticion = e.Result;
            ConsultaInfoAAPPRequestCompletedEventHandler hc = (s, e) => leidaConsulta = e.Result;

            // With a null error, Result returns the very object passed in, which Assert.Same
            // checks by reference.
            hp(this, new SolicitudPeticionInfoAAPPRequestCompletedEventArgs(peticion, null, false, null));
            hc(this, new ConsultaInfoAAPPRequestCompletedEventArgs(consulta, null, false, null));
            Assert.Same(peticion, leidaPeticion);
            Assert.Same(consulta, leidaConsulta);

            // When an error is set, reading Result throws TargetInvocationException carrying that
            // same exception, as AsyncCompletedEventArgs does through RaiseExceptionIfNecessary.
            Exception error = new TimeoutException();
            Assert.Same(error, Assert.Throws<TargetInvocationException>(() => hp(this, new SolicitudPeticionInfoAAPPRequestCompletedEventArgs(null, error, false, null))).InnerException);
            Assert.Same(error, Assert.Throws<TargetInvocationException>(() => hc(this, new ConsultaInfoAAPPRequestCompletedEventArgs(null, error, false, null))).InnerException);
        }
    }
}
