/*
 * Service class for IRenbeZoService, which returns exception details to clients in faults.
 */
using System.ServiceModel;

namespace WSServiceLibrary
{
    [ServiceBehavior(IncludeExceptionDetailInFaults = true)]
    public class RenbeZoService : IRenbeZoService
    {
    }
}
