namespace ServiciosJGExpediente.service
{
    using System;

    /// <summary>
    /// Error al tratar la respuesta del WS: envuelve la excepcion original
    /// </summary>
    public class UserException : Exception
    {
        /// <summary>
        /// Keeps the cause's message, and keeps the cause as InnerException for callers to inspect.
        /// </summary>
        public UserException(Exception e) : base(e.Message, e)
        {
        }
    }

} // fin namespace
