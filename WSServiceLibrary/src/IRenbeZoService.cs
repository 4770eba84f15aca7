/*
 * Declares a WCF service contract that has no operations.
 */
using System.ServiceModel;

namespace WSServiceLibrary
{
    [ServiceContract]
    public interface IRenbeZoService
    {
    }
}
