using LanroVel.Consts;
using LanroVel.Services;
using LanroVel.Utils;
using Microsoft.Win32;
using System;
using System.Windows.Forms;
namespace LanroVel.Utils
{
    /// <summary>
    /// 用于处理系统注册表。
    /// </summary>
    class RegistryHelper
    {
        /// <summary>
        /// The SOFTWARE root the methods open their paths under; they open other keys beside it
        /// and leave it unchanged.
        /// </summary>
        private RegistryKey key;

        /// <summary>
        /// On 64-bit Windows the root is the WOW6432Node view, where 32-bit programs' HKLM SOFTWARE
        /// entries live. Writable access under HKLM needs elevated rights.
        /// </summary>
        public RegistryHelper()
        {
            if (Environment.Is64BitOperatingSystem)
                key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\WOW6432Node", true);
            else
                key = Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
        }

        /// <summary>
        /// 在某项下创建新的子项
        /// </summary>
        /// <param name="root"></param>
        /// <param name="registFileName"></param>
        /// <returns></returns>
        public bool CreateRegistFile(string root, string registFileName)
        {
            try
            {
                // 先打开根目录
                RegistryKey rootKey = key.OpenSubKey(root, true);
                //创建子项  子项可以自由增删。
                rootKey.CreateSubKey(registFileName);
                rootKey.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 添加一项（目录下的，键值对）
        /// </summary>
        /// <param name="root"></param>
        /// <param name="valueName"></param>
        /// <param name="valueDefaultValue"></param>
        /// <returns></returns>
        public bool addRegistItem(string root, string valueName, string valueDefaultValue)
        {
            try
            {
                // 先打开更目录root
                RegistryKey rootKey = key.OpenSubKey(root, true);
                //设置键名以及键值数据
                rootKey.SetValue(valueName, valueDefaultValue);
                rootKey.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 获取某个值
        /// </summary>
        /// <param name="root"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public string GetRegistryData(string root,  string name)
        {
            try
            {
                string value = "";
                RegistryKey OpenKey = key.OpenSubKey(root, true);
                if (OpenKey != null && OpenKey.GetValue(name) != null)
                {
                    value = OpenKey.GetValue(name).ToString();
                }
                OpenKey?.Close();
                return value;
            }
            catch (Exception ex)
            {
                return "False";
            }
        }

        /// <summary>
        /// 设置某个值
        /// </summary>
        /// <returns></returns>
        public bool SetRegistryData(string rootPath,  string name, string value)
        {
            // rootPath is resolved from HKLM itself, not from the WOW6432Node root.
            try
            {
                RegistryKey rootKey = Registry.LocalMachine.OpenSubKey(rootPath, true);
                rootKey.SetValue( name, value);
                rootKey.Close();
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// 删除注册表子键
        /// </summary>
        /// <param name="root">根</param>
        /// <param name="subkey">要删除的项目所在目录</param>
        /// <param name="name">要删除的项目名</param>
        public void DeleteRegist(RegistryKey root, string subkey, string name)
        {
            RegistryKey openKey = root.OpenSubKey(subkey, true);
            if (openKey == null) return;    // nothing to delete under a missing folder
            string[] oldNames = openKey.GetSubKeyNames();
            foreach (string oldName in oldNames)
            {
                if (oldName == name) //找到要删除的项目 
                    openKey.DeleteSubKeyTree(name);
            }
            openKey.Close();
        }

        /// <summary>
        /// 检查某个子项是否存在
        /// </summary>
        /// <param name="rootKey">键名</param>
        /// <returns></returns>
        public bool IsRegistryExist(string rootKey, string Value)
        {
            string[] subKeyName = key.GetSubKeyNames();    //取得该项下所有子项的名称的序列，并传递给预定的数组中   
            foreach (string tmpKey in subKeyName)          //遍历整个数组   
            {
                if (tmpKey == rootKey)      //判断子项的名称   
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 检查键值(某个项目)是否存在
        /// </summary>
        /// <param name="KeyName"></param>
        /// <returns></returns>
        public bool IsValueExist(RegistryKey root, string KeyName)
        {
            string[] valueNames = root.GetValueNames();
            root.Close();
            bool falge = false;
            foreach (string valuename in valueNames)
            {
                if (valuename == KeyName)
                {
                    falge = true;
                    break;
                }
            }
            return falge;
        }
    }
}
