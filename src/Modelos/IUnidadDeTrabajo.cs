/*
 * Declares the older unit-of-work contract: an optional current transaction with start, validate
 * and discard steps, marked obsolete.
 */
using System;
using System.Data;

namespace Dalrazo.CasosDeUso.Modelos
{
    [Obsolete(message: "Usar Dalrazo.Bd.Servicios.IUnidadDeTrabajo", error: false)]
    public interface IUnidadDeTrabajo : IDisposable
    {
        IDbTransaction? Transaccion { get; }
        void Empieza();
        void Valida();
        void Descarta();
    }
}
