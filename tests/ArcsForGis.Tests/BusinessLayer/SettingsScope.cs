using ArcsForGis.Common.Resources;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ArcsForGis.Tests.BusinessLayer
{
    /// <summary>
    /// Mono keeps the current user's registry in files under $HOME, shared with every other program run by that
    /// user. A test that reads or changes the product's settings does so inside a scope: it starts with no settings
    /// (unless startEmpty is false) and on Dispose the product's key is put back as it was. FreshStateAttribute puts
    /// every test inside one.
    /// </summary>
    internal sealed class SettingsScope : IDisposable
    {
        private static readonly string ProductKey = "Software\\" + ArcsForGisResource.Company + "\\" + ArcsForGisResource.ProductSuiteName;

        private readonly Dictionary<string, Dictionary<string, Tuple<object, RegistryValueKind>>> _saved =
            new Dictionary<string, Dictionary<string, Tuple<object, RegistryValueKind>>>();

        public SettingsScope(bool startEmpty = true)
        {
            using (RegistryKey product = Registry.CurrentUser.OpenSubKey(ProductKey))
            {
                foreach (string name in product == null ? new string[0] : product.GetSubKeyNames())
                {
                    using (RegistryKey key = product.OpenSubKey(name))
                    {
                        _saved[name] = key.GetValueNames().ToDictionary(value => value, value => Tuple.Create(key.GetValue(value), key.GetValueKind(value)));
                    }
                }
            }
            if (startEmpty)
            {
                Registry.CurrentUser.DeleteSubKeyTree(ProductKey, false);
            }
        }

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree(ProductKey, false);
            foreach (KeyValuePair<string, Dictionary<string, Tuple<object, RegistryValueKind>>> saved in _saved)
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ProductKey + "\\" + saved.Key))
                {
                    foreach (KeyValuePair<string, Tuple<object, RegistryValueKind>> value in saved.Value)
                    {
                        key.SetValue(value.Key, value.Value.Item1, value.Value.Item2);
                    }
                }
            }
        }
    }
}
