/*
 * Attribute that pairs an HTTP status code with a text description; each exception type below is
 * tagged with one.
 */
using System;
using System.Net;

namespace Dalrazo.CasosDeUso.Atributos
{
    public class RespuestaAttribute : Attribute
    {
        public HttpStatusCode CodigoDeEstado { get; init; }
        public String Descripcion { get; init; }


        public RespuestaAttribute(HttpStatusCode p_codigoDeEstado, String p_descripcion)
        {
            CodigoDeEstado = p_codigoDeEstado;
            Descripcion = p_descripcion;
        }
    }
}
