/*
 * Transitional adapter that implements the older IUnidadDeTrabajo interface by forwarding the
 * transaction property and the Empieza, Valida, Descarta and Dispose calls to a wrapped
 * Dalrazo.Bd.Servicios unit of work.
 */
using Dalrazo.Bd.Servicios;
using System.Data;

namespace Dalrazo.CasosDeUso.Modelos
{
    [System.Obsolete(message: "Solo usar durante la transición de Dalrazo.CasosDeUso.Modelos.IUnidadDeTrabajo a Dalrazo.Bd.Servicios.IUnidadDeTrabajo", error: false)]
#pragma warning disable CS0618 // Type or member is obsolete
    public class UnidadDeTrabajoObsoleta : IUnidadDeTrabajo
#pragma warning restore CS0618 // Type or member is obsolete
    {
        private readonly Bd.Servicios.IUnidadDeTrabajo unidadDeTrabajo;

        public IDbTransaction? Transaccion => unidadDeTrabajo.Transaccion;
        public void Descarta() => unidadDeTrabajo.Descarta();
        /// <summary>
        /// Disposing the adapter disposes the wrapped unit too, so the unit should not be used
        /// after this call.
        /// </summary>
        public void Dispose() => unidadDeTrabajo.Dispose();
        public void Empieza() => unidadDeTrabajo.Empieza();
        public void Valida() => unidadDeTrabajo.Valida();

        /// <summary>
        /// Stores the given unit as is; every member above reads or calls this one instance.
        /// </summary>
        public UnidadDeTrabajoObsoleta(Bd.Servicios.IUnidadDeTrabajo p_unidadDeTrabajo) => unidadDeTrabajo = p_unidadDeTrabajo;
    }
}
