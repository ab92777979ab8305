// Stand-in for Dalrazo.Bd, which no registry serves here.
using System;
using System.Data;

namespace Dalrazo.Bd.Servicios
{
    public interface IUnidadDeTrabajo : IDisposable
    {
        IDbTransaction? Transaccion { get; }
        void Empieza();
        void Valida();
        void Descarta();
        T Ejecuta<T>(Func<T> p_funcion);
        void Ejecuta(Action p_funcion);
    }
}
