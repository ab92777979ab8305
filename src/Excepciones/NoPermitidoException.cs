/*
 * Exception for a forbidden action, tagged with a Respuesta attribute that pairs it with HTTP 403
 * and a fixed description.
 */
using Dalrazo.CasosDeUso.Atributos;
using System;
using System.Net;

namespace Dalrazo.CasosDeUso.Excepciones
{
    [Respuesta(p_codigoDeEstado: HttpStatusCode.Forbidden, p_descripcion: "No permitido")]
    public class NoPermitidoException : Exception
    {
        public NoPermitidoException() : base() { }
        public NoPermitidoException(String p_mensaje) : base(p_mensaje) { }
    }
}
