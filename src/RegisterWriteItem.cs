/*
 * Carries one register entry as text. Priority, name and value are set by the constructor, while
 * the limits, type, default, converted and current values stay null until assigned; nothing is
 * parsed or checked here.
 */
using System;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;

namespace Jaltelio.Common.Ui.GenesisToolBox
{
    public class RegisterWriteItem
    {
        public RegisterWriteItem(string prio, string registerName, string registerValue)
        {
            Prio = prio;
            RegisterName = registerName;
            RegisterValue = registerValue;
        }

        public string Prio { get; set; }

        public string RegisterName { get; set; }

        public string RegisterValue { get; set; }

        public string Min { get; set; }

        public string Max { get; set; }

        public string Type { get; set; }

        public string Default { get; set; }
        
        public string ShouldConverted { get; set; }


        public string Current { get; set; }

        /// <summary>
        /// Can be set only from within this assembly.
        /// </summary>
        public string CurrentConverted { get; internal set; }
    }
}
