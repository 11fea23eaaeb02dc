using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using System;

namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB
{
    /// <summary>
    /// This class can be used to return all Command objects
    /// with resolved service providers
    /// </summary>
    internal static class CommandHelper
    {
        /// <summary>
        /// Returns null if the command does not has exactly 1 command object.
        /// This method resolves service providers of command objects. So a variable can be passed
        /// and the helper will return a variable.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="command"></param>
        /// <returns></returns>
        public static T GetSingleCommandObject<T>(ICommand command) where T : class
        {
            // check inputs
            if (command == null)
            {
                // A null command is rejected up front, while a command with no objects list just
                // yields null further down.
                throw new ArgumentNullException("command");
            }

            // init
            T objectBase = null;

            // we accept commands with one object only
            if (command.CommandObjects != null && command.CommandObjects.Count == 1)
            {
                // resolve service provider if present
                object parentType = command.CommandObjects[0];

                // The object itself is tried as T first. Only when that fails is its service
                // provider asked for a T, so both a variable and an object that provides one give
                // a T.
                objectBase = parentType as T;

                if (objectBase == null)
                {
                    // A null result from the service stays null. Any other object that is not a T
                    // makes this cast throw InvalidCastException.
                    objectBase = (T)ServiceProviderHelper.AccessService(parentType, typeof(T));
                }
            }

            // Null when there are zero or several command objects, or when neither the cast nor
            // the service gives a T.
            return objectBase;
        }
    }
}
