/*
 * Resolves services from the service provider of the module's static Application or of a given
 * XafApplication.
 */
namespace sollaren.Module.services;

using System;
using DevExpress.ExpressApp.Blazor;
using IServiceProvider = System.IServiceProvider;

public static class Dependencies
{
    public static IServiceProvider GetServiceProvider()
    {
        return sollarenModule.Application.ServiceProvider;
    }

    public static T Get<T>()
    {
        var app = sollarenModule.Application;
        var sp = GetServiceProvider(app);
        if (sp == null)
        {
            // Without an application this returns default (null for reference types) instead of
            // throwing.
            return default;
        }
        return (T)sp.GetService(typeof(T));
    }

    public static IServiceProvider GetServiceProvider(DevExpress.ExpressApp.XafApplication application)
    {
        if (application == null)
        {
            return null;
        }
        return application.ServiceProvider;
    }

    public static T Get<T>(DevExpress.ExpressApp.XafApplication application)
    {
        // A null application makes GetServiceProvider return null, so this call throws
        // NullReferenceException.
        return (T)GetServiceProvider(application).GetService(typeof(T));
    }
}
