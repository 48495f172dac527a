// Stands in for System.Management (WMI), which Mono leaves unimplemented: the system information
// (FormMain, tool SystemInfo) reads the processor's name and clock speed from the WMI class
// Win32_Processor. Here the one instance of that class is read from Linux's /proc/cpuinfo and
// cpufreq; other classes have no instances. Compiled into Hotei30.exe by Hotei30.csproj.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace System.Management
{
	/// <summary>A WMI class: only Win32_Processor has an instance.</summary>
	public class ManagementClass
	{
		private readonly string _path;

		public ManagementClass(string path)
		{
			_path = path;
		}

		public ManagementObjectCollection GetInstances()
		{
			List<ManagementObject> objects = new List<ManagementObject>();
			if (_path == "Win32_Processor") objects.Add(Processor());
			return new ManagementObjectCollection(objects);
		}

		/// <summary>Name ("model name", else the architecture) and MaxClockSpeed in MHz (0 when unknown).</summary>
		private static ManagementObject Processor()
		{
			Dictionary<string, object> values = new Dictionary<string, object>();
			values["Name"] = RuntimeInformation.ProcessArchitecture.ToString();
			values["MaxClockSpeed"] = 0u;
			if (File.Exists("/proc/cpuinfo"))
			{
				foreach (string line in File.ReadAllLines("/proc/cpuinfo"))
				{
					string[] pair = line.Split(new char[] { ':' }, 2);
					if (pair.Length == 2 && pair[0].Trim() == "model name") { values["Name"] = pair[1].Trim(); break; }
				}
			}
			const string maxFreq = "/sys/devices/system/cpu/cpu0/cpufreq/cpuinfo_max_freq";
			uint khz;
			if (File.Exists(maxFreq) && uint.TryParse(File.ReadAllText(maxFreq).Trim(), out khz)) values["MaxClockSpeed"] = khz / 1000;
			return new ManagementObject(values);
		}
	}

	/// <summary>The instances of a WMI class.</summary>
	public class ManagementObjectCollection : IEnumerable
	{
		private readonly List<ManagementObject> _objects;

		internal ManagementObjectCollection(List<ManagementObject> objects)
		{
			_objects = objects;
		}

		public IEnumerator GetEnumerator()
		{
			return _objects.GetEnumerator();
		}
	}

	/// <summary>An instance of a WMI class: its properties by name.</summary>
	public class ManagementObject
	{
		private readonly Dictionary<string, object> _values;

		internal ManagementObject(Dictionary<string, object> values)
		{
			_values = values;
		}

		public object this[string propertyName]
		{
			get { return _values[propertyName]; }
		}
	}
}
