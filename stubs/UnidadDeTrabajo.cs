// Stand-in for Dalrazo.Bd, which no registry serves here: a unit of work over one connection.
using System;
using System.Data;

namespace Dalrazo.Bd.Servicios
{
    public class UnidadDeTrabajo : IUnidadDeTrabajo
    {
        private readonly IDbConnection conexion;

        public IDbTransaction? Transaccion { get; private set; }

        public UnidadDeTrabajo(IDbConnection p_conexion) => conexion = p_conexion;

        public void Empieza()
        {
            if (conexion.State == ConnectionState.Closed)
            {
                conexion.Open();
            }
            Transaccion = conexion.BeginTransaction();
        }

        public void Valida()
        {
            Transaccion?.Commit();
            Dispose();
        }

        public void Descarta()
        {
            Transaccion?.Rollback();
            Dispose();
        }

        public void Dispose()
        {
            Transaccion?.Dispose();
            Transaccion = null;
        }

        public T Ejecuta<T>(Func<T> p_funcion)
        {
            Empieza();
            try
            {
                T resultado = p_funcion();
                Valida();
                return resultado;
            }
            catch
            {
                Descarta();
                throw;
            }
        }

        public void Ejecuta(Action p_funcion) => Ejecuta(() => { p_funcion(); return 0; });
    }
}
