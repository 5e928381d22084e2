// Stand-in for the data contracts of the missing shared model assembly GALVETIX.SLM.CustomModels.
// The licence client only passes these through (lists of devices, activations and licences, one licence);
// no code in the tree reads a member of them, so none is invented here.
using System.Runtime.Serialization;

namespace GALVETIX.SLM.CustomModels.Entities
{
    [DataContract]
    public class Device
    {
    }

    [DataContract]
    public class Activation
    {
    }

    [DataContract]
    public class License
    {
    }
}
