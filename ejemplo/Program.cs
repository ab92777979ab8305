/*
 * Builds a dependency-injection container, registering an in-memory SQLite connection, a unit of
 * work and every type in this assembly that carries a ServicioAttribute. It then greets each
 * command-line argument in a fresh scope through ISaludar. Exceptions whose type carries a
 * RespuestaAttribute are printed as a status line, and any other exception ends the program.
 */
using Dalrazo.Bd.Servicios;
using Dalrazo.CasosDeUso.Atributos;
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Inyecciones.Atributos;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Data;
using System.Reflection;

IServiceCollection servicios = new ServiceCollection();
// A ":memory:" database lives only as long as its connection, so each scope starts with its own
// empty database.
servicios.AddScoped<IDbConnection>(_ => new SqliteConnection("Data Source=:memory:"));
servicios.AddScoped<IUnidadDeTrabajo, UnidadDeTrabajo>();
foreach (Type tipo in Assembly.GetExecutingAssembly().GetTypes())
{
    // GetCustomAttribute also matches subclasses of ServicioAttribute, so attributes derived from
    // it register their types here too.
    if (tipo.GetCustomAttribute<ServicioAttribute>() is ServicioAttribute servicio)
    {
        // If two types name the same Para, both are added, and resolving that service returns the
        // one registered last.
        servicios.Add(new ServiceDescriptor(servicio.Para, tipo, servicio.Ambito));
    }
}
using ServiceProvider proveedor = servicios.BuildServiceProvider();
foreach (String nombre in args)
{
    using IServiceScope ambito = proveedor.CreateScope();
    try
    {
        Console.WriteLine(ambito.ServiceProvider.GetRequiredService<ISaludar>().Saluda(nombre));
    }
    catch (Exception e) when (e.GetType().GetCustomAttribute<RespuestaAttribute>() is RespuestaAttribute respuesta)
    {
        // The status code is printed as its number, so an empty argument gives "400 Parametros
        // Incorrectos: Falta el nombre", using the mapping that AtributosTests checks.
        Console.WriteLine($"{(Int32)respuesta.CodigoDeEstado} {respuesta.Descripcion}: {e.Message}");
    }
}

public interface ISaludar
{
    String Saluda(String p_nombre);
}

#pragma warning disable CS0618 // Type or member is obsolete
[CasoDeUso(typeof(ISaludar))]
public class Saludar : Dalrazo.CasosDeUso.Modelos.CasoDeUso, ISaludar
{
    public Saludar(IUnidadDeTrabajo p_unidadDeTrabajo) : base(p_unidadDeTrabajo) { }

    public String Saluda(String p_nombre)
    {
        // Only the empty string is rejected, and the check runs before Ejecuta. A null name passes
        // this check.
        if (p_nombre == "")
        {
            throw new ParametrosIncorrectosException("Falta el nombre");
        }
        // For the argument "mundo" the result is "Hola, mundo".
        return Ejecuta(() => $"Hola, {p_nombre}");
    }
}
