using System;
using System.Collections.Generic;
using KRouter.Controls;

namespace KRouter
{
    public class CommandManager
    {

        /// <summary>CommandList : contains one iteration of commands to send in one time 
        ///  Each element is as a set with the command to send <see cref="CommandParameters"/></summary> 
        public List<CommandParameters> commandList = new List<CommandParameters>();

        /// <summary>
        /// Commands keep insertion order and duplicates are not merged. The parameters array is
        /// stored by reference, so later changes to it alter the queued command.
        /// </summary>
        public void addCommand(String command, String[] parameters, bool isGet)
        {
            // prepare the command to send
            CommandParameters cp = new CommandParameters(command, parameters, isGet);
            // Add to the list
            commandList.Add(cp);
        }


        /// <summary>Clear command list
        ///  Called after send all command in control, 
        ///  to clear all lists and prepare to next iteration </summary>
        /// 
        public void clearList()
        {
            commandList.Clear();
        }

    }

    public class CommandParameters
    {
        public string command;
        public string[] parameters;
        public bool isGet;

        public CommandParameters(string command, string[] parameters, bool isGet)
        {
            this.command = command;
            this.parameters = parameters;
            this.isGet = isGet;
        }
    }
}
