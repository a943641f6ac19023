/*
 * Debug panel that shows raw device readings (CPU and GPU temperatures, CPU utilization, CPU
 * scaling frequency, GPU clock, and battery charge and temperature) by reading Linux sysfs files
 * and writing them as labeled lines into a Text. The refresh runs in Update but only on frames
 * whose count is divisible by 60.
 */
using System.IO;
using Belsavel.Core.Initialization;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Core
{
    public class DebugDeviceInfoView : MonoBehaviour
    {
        #region Inspector Fields

        [SerializeField, HeaderAttribute("Outlets")]
        private Text    _traceText;
        [SerializeField]
        private Button  _togglePowerButton;
        #endregion

        #region Unity Methods
        private void OnEnable()
        {
        }

        private void OnDisable()
        {
        }

        public void TogglePowerMode()
        {
        }

        void Update()
        {
            // The period is counted in frames, so it depends on frame rate: about once a second at
            // 60 fps, once every two seconds at 30 fps.
            if ( ((Time.frameCount % 60) == 0)) /* throttling to 1 update per second */
            {
                // The text is cleared first because every line below is appended to it.
                _traceText.text = string.Empty;

				// Each value starts as N/A and keeps it if its file is missing or unreadable,
				// since every read swallows any exception; a value that is read is shown as the
				// raw trimmed file contents, with no unit conversion.
				var cpu0TempText = "N/A";
				var cpu1TempText = "N/A";
				var cpu0ClockText = "N/A";
				var cpu0FreqScalingText = "N/A";
				var gpuTempText = "N/A";
				var gpuClockText = "N/A";
				var batteryLevelText = "N/A";
				var batteryTemperatureText = "N/A";

				try {
					cpu0TempText = File.ReadAllText("/sys/devices/virtual/thermal/thermal_zone0/temp").Trim();
				} catch {}

				try {
					cpu1TempText = File.ReadAllText("/sys/devices/virtual/thermal/thermal_zone1/temp").Trim();
				} catch {}

				try {
					cpu0ClockText = File.ReadAllText("/sys/devices/system/cpu/cpu0/cpufreq/cpu_utilization").Trim();
				} catch {}

				try {
					cpu0FreqScalingText = File.ReadAllText("/sys/devices/system/cpu/cpu0/cpufreq/scaling_cur_freq").Trim();	
				} catch {}

				try {
					gpuTempText = File.ReadAllText("/sys/devices/virtual/thermal/thermal_zone10/temp").Trim();
				} catch {}

				try {
					gpuClockText = File.ReadAllText("/sys/devices/platform/gpusysfs/gpu_clock").Trim();
				} catch {}

				try {
					batteryLevelText = File.ReadAllText("/sys/class/power_supply/battery/batt_read_raw_soc").Trim();
				} catch {}

				try {
					batteryTemperatureText = File.ReadAllText("/sys/class/power_supply/battery/batt_temp").Trim();
				} catch {}

				_traceText.text += "CPU Temperature: " + cpu0TempText;
				_traceText.text += "\nZone1 Temperature: " + cpu1TempText;
				_traceText.text += "\nCPU Utilization: " + cpu0ClockText;
				_traceText.text += "\nCPU ScalingFreq: " + cpu0FreqScalingText;
				_traceText.text += "\nGPU Temperature: " + gpuTempText;
				_traceText.text += "\nGPU Clock: " + gpuClockText;
				_traceText.text += "\nBattery Level %: " + batteryLevelText;
				_traceText.text += "\nBattery Temperature: " + batteryTemperatureText;
			}
        }

        #endregion
    }
}
