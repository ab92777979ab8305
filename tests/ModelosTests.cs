/*
 * Each test gets its own ModelosTests instance and therefore a fresh open in-memory SQLite
 * connection with an empty table t. Escribe inserts rows through the unit of work's current
 * transaction inside Ejecuta. The tests then count the rows that survive after success, after
 * failure and through the obsolete wrapper.
 */
using Dalrazo.Bd.Servicios;
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.CasosDeUso.Modelos;
using Microsoft.Data.Sqlite;
using System;
using System.Data;
using Xunit;

#pragma warning disable CS0618 // Type or member is obsolete
namespace Dalrazo.CasosDeUso.Tests
{
    /// <summary>
    /// The concrete unit is kept so the lambdas can read Transaccion. Outside Ejecuta it is null,
    /// and Inserta would throw.
    /// </summary>
    public class Escribe : CasoDeUso
    {
        private readonly UnidadDeTrabajo unidad;

        public Escribe(UnidadDeTrabajo p_unidad) : base(p_unidad) => unidad = p_unidad;

        public Int32 Fila(Boolean p_falla) => Ejecuta(() =>
        {
            ModelosTests.Inserta(unidad.Transaccion);
            // The throw comes after the insert, so a rollback has a real row to undo.
            return p_falla ? throw new NoPermitidoException() : 7;
        });

        public void Fila() => Ejecuta(() => { ModelosTests.Inserta(unidad.Transaccion); });
    }

    public class ModelosTests
    {
        /// <summary>
        /// The connection is opened before the unit of work receives it, so Empieza skips Open and
        /// only begins a transaction.
        /// </summary>
        private readonly SqliteConnection conexion = new("Data Source=:memory:");

        public ModelosTests()
        {
            conexion.Open();
            new SqliteCommand("CREATE TABLE t (n INTEGER)", conexion).ExecuteNonQuery();
        }

        /// <summary>
        /// Microsoft.Data.Sqlite requires a command on a connection with a pending transaction to
        /// be given that transaction explicitly.
        /// </summary>
        internal static void Inserta(IDbTransaction? p_transaccion) => new SqliteCommand("INSERT INTO t VALUES (1)", (SqliteConnection)p_transaccion!.Connection!, (SqliteTransaction)p_transaccion).ExecuteNonQuery();

        /// <summary>
        /// SQLite's count(*) comes back boxed as Int64.
        /// </summary>
        private Int64 Filas() => (Int64)new SqliteCommand("SELECT count(*) FROM t", conexion).ExecuteScalar()!;

        [Fact]
        public void EjecutaValidaLoHecho()
        {
            Escribe casoDeUso = new(new UnidadDeTrabajo(conexion));
            Assert.Equal(7, casoDeUso.Fila(false));
            casoDeUso.Fila();
            // The first call returns 7 and commits one row, and the second commits another, giving
            // 2 rows.
            Assert.Equal(2, Filas());
        }

        [Fact]
        public void EjecutaDescartaSiFalla()
        {
            Assert.Throws<NoPermitidoException>(() => new Escribe(new UnidadDeTrabajo(conexion)).Fila(true));
            // The row inserted before the throw was rolled back, so the table is empty.
            Assert.Equal(0, Filas());
        }

        [Fact]
        public void ObsoletaUsaLaUnidadEnvuelta()
        {
            UnidadDeTrabajo unidad = new(conexion);
            UnidadDeTrabajoObsoleta obsoleta = new(unidad);
            obsoleta.Empieza();
            Assert.Same(unidad.Transaccion, obsoleta.Transaccion);
            Inserta(obsoleta.Transaccion);
            obsoleta.Valida();
            obsoleta.Empieza();
            Inserta(obsoleta.Transaccion);
            obsoleta.Descarta();
            // The first insert is committed through Valida and the second is discarded through
            // Descarta, leaving exactly one row.
            Assert.Equal(1, Filas());
        }
    }
}
