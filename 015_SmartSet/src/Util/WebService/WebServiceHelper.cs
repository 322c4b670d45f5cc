using System;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace SmartSet.Util.WebService
{
    /// <summary>
    /// Calls an operation of a web service at a URL through the service client class of this
    /// program that the caller names (ServiceReferenceImp.Service1Client), over basic HTTP(S).
    /// </summary>
    public static class WebServiceHelper
    {
        public static object InvokeWebService(string url, string classname, string methodname, object[] args)
        {
            Type client = typeof(WebServiceHelper).Assembly.GetTypes().First(t => t.Name == classname);
            Binding binding = url.StartsWith("https", StringComparison.OrdinalIgnoreCase)
                ? new BasicHttpBinding(BasicHttpSecurityMode.Transport) : new BasicHttpBinding();
            object proxy = Activator.CreateInstance(client, binding, new EndpointAddress(url));
            try
            {
                MethodInfo method = client.GetMethod(methodname);
                return method.Invoke(proxy, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
            finally
            {
                ((IDisposable)proxy).Dispose();
            }
        }
    }
}
