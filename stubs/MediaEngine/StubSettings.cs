// Stand-in for the native media engine (MediaEngineLib COM server), written from the callers in 003_Shared and 004_ConferenceEngine.
// A settings key of the engine's store: named string values, in the order they were set.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MediaEngineLib;

namespace MediaEngineStub
{
    public class StubSettings : Settings
    {
        readonly List<StubSetting> items = new List<StubSetting>();

        public int Count { get { lock (items) return items.Count; } }

        public Setting this[object index]
        {
            get
            {
                lock (items)
                    return index is string ? Find((string)index) : items[Convert.ToInt32(index)];
            }
        }

        public string GetProperty(string Name)
        {
            lock (items)
                return Find(Name)?.Value;
        }

        public void SetProperty(string Name, string Value)
        {
            lock (items)
            {
                var setting = Find(Name);
                if (setting == null)
                    items.Add(new StubSetting(Name, Value));
                else
                    setting.Value = Value;
            }
        }

        public void SetSipAddress(string Name, string sipAddress) => SetProperty(Name, sipAddress);

        public void RemoveProperty(object NameOrIndex)
        {
            lock (items)
                items.Remove((StubSetting)this[NameOrIndex]);
        }

        public IEnumerator GetEnumerator()
        {
            lock (items)
                return items.ToList().GetEnumerator();
        }

        StubSetting Find(string name) => items.FirstOrDefault(s => s.Name == name);

        public event _ISettingsEvents_OnSettingCreatedEventHandler OnSettingCreated { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event _ISettingsEvents_OnSettingRemovedEventHandler OnSettingRemoved { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
    }

    public class StubSetting : Setting
    {
        public StubSetting(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }
        public string Value { get; set; }
    }
}
