/*
 * Turns a SOAP response string into a RespuestaConsultaInfoAAPP object. TrataRespuestaSoapFirmada
 * parses the text into an XmlDocument and passes it to Deserializa, or to TestDeserializa when
 * Test is set. Either method finds the SOAP Body, walks four levels of first children down to the
 * response element and runs XmlSerializer over it. Anything thrown that is not already a
 * UserException is wrapped in one, so callers need to catch only that type.
 */
namespace ServiciosJGExpediente.service
{
    using System;
    using System.Xml;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using Panel.JG.WSJGFirma;
    using System.Xml.Serialization;

    /// <summary>
    /// Aplica el flujo de peticion de informacion a CCAA para retramitacion
    /// </summary>
    public class RespuestaWSJGConsultaInfoAAPP
    {
        /// <summary>
        /// When true, TrataRespuestaSoapFirmada sends the parsed document to TestDeserializa
        /// instead of Deserializa, and both take the same steps.
        /// </summary>
        public bool Test = false;

        /// <summary>
        /// Trata la respuesta SOAP del WS
        /// </summary>
        public RespuestaConsultaInfoAAPP TrataRespuestaSoapFirmada(String respuesta)
        {

            try
            {
                XmlDocument xmlSalida = new XmlDocument();
                // With no resolver, LoadXml does not fetch external DTDs or entities that the
                // response refers to.
                xmlSalida.XmlResolver = null;
                xmlSalida.LoadXml(respuesta);

                if (Test)
                    return TestDeserializa(xmlSalida);

                return Deserializa(xmlSalida);
            }
            catch (UserException de)
            {
                throw de;
            }
            catch (Exception e)
            {
                // Errors that are not already a UserException, such as malformed XML from LoadXml,
                // are wrapped here.
                throw new UserException(e);
            }
        }



        /// <summary>
        /// Rellena los datos a partir del xml
        /// </summary>
        /// <param name="xmlSalida"></param>
        private RespuestaConsultaInfoAAPP Deserializa(XmlDocument xmlSalida)
        {
            try
            {
                XmlNamespaceManager nsMgr = new XmlNamespaceManager(xmlSalida.NameTable);
                nsMgr.AddNamespace("soapenv", "http://schemas.xmlsoap.org/soap/envelope/");

                XmlElement raiz = xmlSalida.DocumentElement;

                // The path is absolute, so it matches only a Body directly under a root Envelope
                // in the SOAP 1.1 envelope namespace.
                XmlNodeList listaNodosBody = raiz.SelectNodes("/soapenv:Envelope/soapenv:Body", nsMgr);
                XmlNode nodoBody = null;
                // If several Body nodes match, the last one is kept. If none match, nodoBody stays
                // null, the next step throws, and the catch below turns that into a UserException.
                foreach (XmlNode nodo1 in listaNodosBody)
                {
                    nodoBody = nodo1;
                }


                // This takes the first child four times below Body, so Body > a > b > c > d yields
                // d. A comment node at any of those positions would be picked instead of an
                // element.
                XmlNode nodoRespuesta = nodoBody.FirstChild.FirstChild.FirstChild.FirstChild;

                XmlNodeReader xs = new XmlNodeReader(nodoRespuesta);



                XmlSerializer mySerializer = new XmlSerializer(typeof(RespuestaConsultaInfoAAPP));



                // Deserialize throws InvalidOperationException when the node does not match the
                // element the serializer expects for this type, and the generic catch wraps it.
                RespuestaConsultaInfoAAPP datosFirmaEntrada = (RespuestaConsultaInfoAAPP)mySerializer.Deserialize(xs);
                xs.Close();


                return datosFirmaEntrada;
            }
            catch (UserException de)
            {
                throw de;
            }
            catch (Exception e)
            {
                throw new UserException(e);
            }
        }


        private RespuestaConsultaInfoAAPP TestDeserializa(XmlDocument xmlSalida)
        {
            try
            {
                XmlNamespaceManager nsMgr = new XmlNamespaceManager(xmlSalida.NameTable);
                nsMgr.AddNamespace("soapenv", "http://schemas.xmlsoap.org/soap/envelope/");

                XmlElement raiz = xmlSalida.DocumentElement;

                XmlNodeList listaNodosBody = raiz.SelectNodes("/soapenv:Envelope/soapenv:Body", nsMgr);
                XmlNode nodoBody = null;
                foreach (XmlNode nodo1 in listaNodosBody)
                {
                    nodoBody = nodo1;
                }


                XmlNode nodoRespuesta = nodoBody.FirstChild.FirstChild.FirstChild.FirstChild;

                XmlNodeReader xs = new XmlNodeReader(nodoRespuesta);



                XmlSerializer mySerializer = new XmlSerializer(typeof(RespuestaConsultaInfoAAPP));



                RespuestaConsultaInfoAAPP datosFirmaEntrada = (RespuestaConsultaInfoAAPP)mySerializer.Deserialize(xs);
                xs.Close();


                return datosFirmaEntrada;
            }
            catch (UserException de)
            {
                throw de;
            }
            catch (Exception e)
            {
                throw new UserException(e);
            }
        }



    }

} // fin namespace
