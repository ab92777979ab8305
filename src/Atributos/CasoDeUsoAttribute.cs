/*
 * Attribute for use-case classes that passes the target type, a lifetime (scoped unless given) and
 * an empty type array to its base.
 */
using Microsoft.Extensions.DependencyInjection;
using Dalrazo.Inyecciones.Atributos;
using System;

namespace Dalrazo.CasosDeUso.Atributos
{
    public class CasoDeUsoAttribute : ServicioAttribute
    {
        public CasoDeUsoAttribute(Type p_para, ServiceLifetime p_ambito = ServiceLifetime.Scoped)
            : base(p_para, p_ambito, Array.Empty<Type>())
        { }
    }
}
