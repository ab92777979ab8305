/*
 * Obsolete base class for use cases that keeps a unit of work taken in its constructor and lets
 * subclasses run a function or action through that unit's Ejecuta.
 */
using Dalrazo.Bd.Servicios;
using System;

namespace Dalrazo.CasosDeUso.Modelos
{
    [Obsolete(message: "Ya no es necesario extender de esta clase, cada caso de uso puede gestionar una IUnidadDeTrabajo si requiere de su inyección o cualquier otro servicio inyectado que necesite", error: false)]
#pragma warning disable CS0618 // Type or member is obsolete
    public class CasoDeUso
#pragma warning restore CS0618 // Type or member is obsolete
    {
        private readonly Bd.Servicios.IUnidadDeTrabajo unidadDeTrabajo;

        /// <summary>
        /// Returns whatever the unit of work's Ejecuta gives back for the function, so the caller
        /// gets that value directly.
        /// </summary>
        protected T Ejecuta<T>(Func<T> p_funcion) => unidadDeTrabajo.Ejecuta(p_funcion);

        protected void Ejecuta(Action p_funcion) => unidadDeTrabajo.Ejecuta(p_funcion);

        protected CasoDeUso() { }

        public CasoDeUso(Bd.Servicios.IUnidadDeTrabajo p_unidadDeTrabajo) => unidadDeTrabajo = p_unidadDeTrabajo;
    }
}
