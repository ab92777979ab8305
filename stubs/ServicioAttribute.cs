// Stand-in for Dalrazo.Inyecciones, which no registry serves here: keeps what registers a service.
using Microsoft.Extensions.DependencyInjection;
using System;

namespace Dalrazo.Inyecciones.Atributos
{
    public class ServicioAttribute : Attribute
    {
        public Type Para { get; }
        public ServiceLifetime Ambito { get; }
        public Type[] TiposAdicionales { get; }

        public ServicioAttribute(Type p_para, ServiceLifetime p_ambito, Type[] p_tiposAdicionales)
        {
            Para = p_para;
            Ambito = p_ambito;
            TiposAdicionales = p_tiposAdicionales;
        }
    }
}
