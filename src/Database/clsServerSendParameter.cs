/*
 * Describes one server send setting: a name and value, a result, version details, a result type,
 * and the message, sound, vibration and color feedback, with switches for active and show message.
 */
using ScanMELVINEX.Database;
using System;
using System.ComponentModel;

namespace ScanMELVINEX.Database
{
    public class clsServerSendParameter : BusinessEntityBase
    {
        /// <summary>
        /// Browsable(false) hides the member from property grids that honour the attribute; the
        /// feedback settings below stay visible.
        /// </summary>
        [Browsable(false)]
        public Guid GUID { get; set; } = Guid.NewGuid();

        [Browsable(false)]
        public string Comment = $"Created {DateTime.Now:HH:mm:ss dd.MM.yyyy} {Environment.UserName}";

        [Browsable(false)]
        public string Result { get; set; } = string.Empty;

        [Browsable(false)]
        public string Name { get; set; } = string.Empty;

        [Browsable(false)]
        public string Value { get; set; } = string.Empty;

        [Browsable(false)]
        public bool IsNewVersion { get; set; } = true;

        [Browsable(false)]
        public string Version { get; set; } = "";

        public ResultTypes ResultType { get; set; } = ResultTypes.Information;

        public MessageParam DefaultMessage { get; set; } = MessageParam.OK;

        public SoundParam SoundProperty { get; set; } = SoundParam.None;

        public VibrationParam VibrationProperty { get; set; } = VibrationParam.None;

        public ColorParam ColorProperty { get; set; } = ColorParam.None;

        public bool Active { get; set; } = true;

        public bool ShowMessage { get; set; } = true;

        public clsServerSendParameter()
        {
            // Each construction also draws a fresh Guid for GuidFromScan, distinct from GUID, and
            // stores it as a string.
            GuidFromScan = Guid.NewGuid().ToString();
        }

        public string GuidFromScan { get; set; }
    }
}
