/*
 * Reads a saved signed SOAP response from the file named by the second argument and parses it with
 * the reader picked by the first argument. It then prints every public field of the result, and
 * returns 1 with the message when parsing raises a UserException.
 */
namespace LeeRespuesta
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Xml;
    using ServiciosJGExpediente.service;

    /// <summary>
    /// Lee de un fichero la respuesta SOAP firmada del WS y muestra sus campos
    /// Uso: LeeRespuesta peticion|consulta FICHERO
    /// </summary>
    public class Program
    {
        public static int Main(String[] args)
        {
            try
            {
                String respuesta = File.ReadAllText(args[1]);

                object datos;
                // Any first argument other than "peticion" selects the consulta reader.
                if (args[0] == "peticion")
                    datos = new RespuestaWSJGPeticionInfoAAPP().TrataRespuestaSoapFirmada(respuesta);
                else
                    datos = new RespuestaWSJGConsultaInfoAAPP().TrataRespuestaSoapFirmada(respuesta);

                // Only public fields are listed. XmlNode values print their full markup through
                // OuterXml.
                foreach (FieldInfo campo in datos.GetType().GetFields())
                {
                    object valor = campo.GetValue(datos);
                    Console.WriteLine(campo.Name + ": " + (valor is XmlNode nodo ? nodo.OuterXml : valor));
                }
                return 0;
            }
            catch (UserException e)
            {
                // Only UserException is caught here and turned into exit code 1.
                Console.WriteLine("Error: " + e.Message);
                return 1;
            }
        }
    }

} // fin namespace
