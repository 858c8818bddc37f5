/*
 * Lists the supported modem models. Each member's Description attribute gives the readable model
 * name and the firmware version or version span it covers.
 */
using Ixretec.RemoteUpdateEditor.Editors;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Ixretec.RemoteUpdateEditor
{
    /// <summary>
    /// Members have no explicit values, so they are numbered from 0 in declaration order. Inserting
    /// or reordering a member shifts the values of the members after it.
    /// </summary>
    public enum ModemModel
    {
        [Description("9601-DGS 1.0.0 - 3.0.1")]
        M9601Dgs100To301,
        [Description("9601-DGS-LP 1.0.0")]
        M9601DgsLP100,
        [Description("9601-DGS-LP 1.1.0 - 1.2.5")]
        M9601DgsLP110To125,
        [Description("9602-GSM 1.0.0")]
        M9602Gsm100,
        [Description("9602-GSM 1.2.0")]
        M9602Gsm120,
        [Description("9602-GSM 1.3.0 - 1.3.4")]
        M9602Gsm130To134,
        [Description("9602-LP 1.0.0 - 1.2.0")]
        M9602LP100To120,
        [Description("9602-LP 1.3.0 - 1.4.4")]
        M9602LP130To144,
        [Description("A3LA-XGS 1.0.0")]
        A3laXgs100,

        /// <summary>
        /// The entries from here on are SHOUT devices, grouped by product line.
        /// </summary>
        [Description("SHOUT gsm 1.0.0")]
        ShoutGsm100,
        [Description("SHOUT gsm 1.1.0 - 1.1.1")]
        ShoutGsm110To111,
        [Description("SHOUT gsm 1.1.2 - 1.1.5")]
        ShoutGsm112To115,

        [Description("SHOUT ts 1.0.0 - 1.2.5")]
        ShoutTS100To125,
        [Description("SHOUT ts 2.0.0 - 2.0.1")]
        ShoutTS200To201,
        [Description("SHOUT ts 2.1.0")]
        ShoutTS210,
        [Description("SHOUT ts one 1.0.0")]
        ShoutTSOne100,

        [Description("SHOUTnano 1.0.1 - 1.1.9")]
        ShoutNano101To119,
        [Description("SHOUTnano 1.2.0 - 1.4.5")]
        ShoutNano120To145        
    }
}
