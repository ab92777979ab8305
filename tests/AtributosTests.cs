/*
 * Checks the attribute contracts that Program relies on. The CasoDeUso markers on two empty
 * classes are read back as ServicioAttribute, which tests the service type, the default and
 * explicit lifetimes, and the extra types. Four exception types are checked to carry the
 * RespuestaAttribute status and description that get printed for them.
 */
using Dalrazo.CasosDeUso.Atributos;
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Inyecciones.Atributos;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Net;
using System.Reflection;
using Xunit;

namespace Dalrazo.CasosDeUso.Tests
{
    /// <summary>
    /// No lifetime is given here, so the test expects Scoped as the default.
    /// </summary>
    [CasoDeUso(typeof(IDisposable))]
    public class PorDefecto { }

    [CasoDeUso(typeof(IDisposable), ServiceLifetime.Singleton)]
    public class Unico { }

    public class AtributosTests
    {
        [Fact]
        public void CasoDeUsoRegistraSuServicioYAmbito()
        {
            // The lookup asks for ServicioAttribute, so it only succeeds if CasoDeUso is one.
            ServicioAttribute servicio = typeof(PorDefecto).GetCustomAttribute<ServicioAttribute>()!;
            Assert.Equal(typeof(IDisposable), servicio.Para);
            Assert.Equal(ServiceLifetime.Scoped, servicio.Ambito);
            // The extra types must be an empty array rather than null, because Assert.Empty throws
            // on null.
            Assert.Empty(servicio.TiposAdicionales);
            Assert.Equal(ServiceLifetime.Singleton, typeof(Unico).GetCustomAttribute<ServicioAttribute>()!.Ambito);
        }

        /// <summary>
        /// As numbers these are 401, 404, 403 and 400, which is how Program prints them.
        /// </summary>
        [Theory]
        [InlineData(typeof(NoAutorizadoException), HttpStatusCode.Unauthorized, "No autorizado")]
        [InlineData(typeof(NoExisteException), HttpStatusCode.NotFound, "No encontrado")]
        [InlineData(typeof(NoPermitidoException), HttpStatusCode.Forbidden, "No permitido")]
        [InlineData(typeof(ParametrosIncorrectosException), HttpStatusCode.BadRequest, "Parametros Incorrectos")]
        public void ExcepcionDiceSuRespuesta(Type p_excepcion, HttpStatusCode p_codigo, String p_descripcion)
        {
            RespuestaAttribute respuesta = p_excepcion.GetCustomAttribute<RespuestaAttribute>()!;
            Assert.Equal(p_codigo, respuesta.CodigoDeEstado);
            Assert.Equal(p_descripcion, respuesta.Descripcion);
        }
    }
}
