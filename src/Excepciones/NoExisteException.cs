/*
 * Exception for something that does not exist, tagged with a Respuesta attribute pairing it with
 * HTTP 404 and a description.
 */
using Dalrazo.CasosDeUso.Atributos;
using System;
using System.Net;

namespace Dalrazo.CasosDeUso.Excepciones
{
    [Respuesta(p_codigoDeEstado: HttpStatusCode.NotFound, p_descripcion: "No encontrado")]
    public class NoExisteException : Exception
    {
        public NoExisteException() : base() { }
        public NoExisteException(String p_mensaje) : base(p_mensaje) { }
    }
}
