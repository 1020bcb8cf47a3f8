/*
 * Splits a dialogue line into its "<<Command arg ...>>" segments and calls the handlers registered
 * under each command name. Handlers are stored by the hash code of that name, and several handlers
 * can be combined on one command.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DialogueCommandController : MonoBehaviour
{
    Dictionary<int, Action<string[]>> commandDict = new Dictionary<int, Action<string[]>>();

    public void TriggerCommand(string content)
    {        
        // For example, "Hi <<Show Guide Right>>" splits into "Hi " and "Show Guide Right>>". The
        // text before the first "<<" is dropped, ">>" is removed, and splitting on spaces calls
        // the Show handler with ["Guide", "Right"].
        var commandArray = content.Split("<<");

        if (commandArray.Length > 1)
        {
            var args = commandArray[1..];
            for (int i = 0; i < args.Length; ++i)
            {
                args[i] = args[i].Replace(">>", "");
                args[i] = args[i].Trim();
            }

            foreach (var arg in args)
            {
                var info = arg.Split(' ');

                if (info.Length == 0) continue;

                var key = info[0].Trim().GetHashCode();

                if (!commandDict.ContainsKey(key)) continue;

                commandDict[key]?.Invoke(info[1..]); 
            }
        }
    }

    public bool ContainsCommand(string content, string cmd)
    {
        var commandArray = content.Split("<<");

        if (commandArray.Length >= 1)
        {
            var args = commandArray[1..];
            var r =  Array.Find(args, x => x.Contains(cmd));

            return r != null;
        }

        return false;
    }

    public void AddCommandHandler(string str, Action<string[]> action)
    {
        var code = str.GetHashCode();
        
        if (!commandDict.ContainsKey(code))
        {
            // Seeding the key with null lets += build a multicast delegate from the first handler
            // on.
            commandDict.Add(code, null);
        }
        
        commandDict[code] += action;
    }

    public void RemoveCommandHandler(string str, Action<string[]> action)
    {
        commandDict[str.GetHashCode()] -= action;
    }
}
