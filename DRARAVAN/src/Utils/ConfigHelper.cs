/*
 * Loads config.json and a language-specific device file on background threads, starting as soon as
 * the helper is constructed. The device load awaits the config load because its file name comes
 * from Lang; for example, Lang "en" reads config/devs.en.json. The getters block until loading
 * ends and rethrow any read or parse error there.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System;
using System.Linq;
using DRARAVAN.Models;
using System.IO;
using ContentCore.Abstracts;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;

namespace DRARAVAN.Utils
{
    public class ConfigHelper
    {
        const string DEVS_CONFIG_PATH = "devs.{0}.json";
        const string CONFIG_CONFIG_PATH = "config.json";

        Task<SimpleConfig> loadConfigFileTask;

        Task<Dictionary<int, CommunicationTypeDTO>> loadDevFileTask;


        public ConfigHelper()
        {
            // Must be assigned before LoadDevFileAsync starts, because that task's lambda reads
            // this field and would otherwise find it null.
            loadConfigFileTask = LoadConfigAsync();
            loadDevFileTask = LoadDevFileAsync();
        }

        Task<Dictionary<int, CommunicationTypeDTO>> LoadDevFileAsync()
        {
            return Task.Run<Dictionary<int, CommunicationTypeDTO>>(async () =>
            {
                SimpleConfig config = await loadConfigFileTask;

                DeviceJsonObject devObj = JsonConvert.DeserializeObject<DeviceJsonObject>(File.ReadAllText(Path.Combine("config", string.Format(DEVS_CONFIG_PATH, config.Lang))));
                // Builds one DTO per communication type, attaching every product whose id list
                // contains that type. ToDictionary throws on duplicate communication type ids.
                return devObj.CommunicationTypes
                  .Select(i =>
                  new CommunicationTypeDTO()
                  {
                      Id = i.Id,
                      Name = i.Name,
                      ProductsTypes = devObj.ProductsTypes
                      .Where(p => p.CommunicationTypes.Contains(i.Id))
                      .ToArray()
                  }).ToDictionary(i => i.Id);
            });
        }

        Task<SimpleConfig> LoadConfigAsync()
        {
            return Task.Run<SimpleConfig>(() =>
            {
                return JsonConvert.DeserializeObject<SimpleConfig>(File.ReadAllText(Path.Combine("config", CONFIG_CONFIG_PATH)));
            });
        }

        public Dictionary<int, CommunicationTypeDTO> GetDevicesConfig()
        {

            // Blocks the calling thread, including the UI thread, until the device file has been
            // read.
            return this.loadDevFileTask.GetAwaiter().GetResult();
        }

        public SimpleConfig GetConfig()
        {
            return this.loadConfigFileTask.GetAwaiter().GetResult();
        }

        public void SaveLangConfig(string lang)
        {
            var currentConfig = GetConfig();
            // Changes the cached config object, so later GetConfig calls return the new Lang,
            // while the device dictionary keeps the language that was loaded at startup.
            currentConfig.Lang = lang;
            File.WriteAllText(Path.Combine("config", CONFIG_CONFIG_PATH), JsonConvert.SerializeObject(currentConfig));
        }
    }
}
