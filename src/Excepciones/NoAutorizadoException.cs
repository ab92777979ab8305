/*
 * Exception for an unauthorized request, tagged with a Respuesta attribute that pairs it with HTTP
 * 401 and a fixed description.
 */
using Dalrazo.CasosDeUso.Atributos;
using System;
using System.Net;

namespace Dalrazo.CasosDeUso.Excepciones
{
    [Respuesta(p_codigoDeEstado: HttpStatusCode.Unauthorized, p_descripcion: "No autorizado")]
    public class NoAutorizadoException : Exception
    {
        public NoAutorizadoException() : base() { }
        public NoAutorizadoException(String p_mensaje) : base(p_mensaje) { }
    }
}
