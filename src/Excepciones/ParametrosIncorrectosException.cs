/*
 * Exception for invalid parameters, tagged with a Respuesta attribute that pairs it with HTTP 400
 * and a fixed description of the error.
 */
using Dalrazo.CasosDeUso.Atributos;
using System;
using System.Net;

namespace Dalrazo.CasosDeUso.Excepciones
{
    [Respuesta(p_codigoDeEstado: HttpStatusCode.BadRequest, p_descripcion: "Parametros Incorrectos")]
    public class ParametrosIncorrectosException : Exception
    {
        public ParametrosIncorrectosException() : base() { }
        public ParametrosIncorrectosException(String p_mensaje) : base(p_mensaje) { }
    }
}
