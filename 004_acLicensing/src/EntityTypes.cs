/*
 * Registers the nine license entity classes twice: as a dictionary from class name to a new
 * instance, and as a list of their Type objects in a different order.
 */
namespace ac.Licensing
{
    using QLicense;
    using System;
    using System.Collections.Generic;

    public static class EntityTypes
    {
        public static Dictionary<string, LicenseEntity> LicenseEntities
        {
            get
            {
                // The dictionary is built on every get, so each access creates fresh instances and
                // edits to one are lost on the next. Keys come from typeof(...).Name, which here
                // equals each class's AppName.
                return new Dictionary<string, LicenseEntity>() { 
                     {typeof(aControl).Name, new aControl()}, 
                     {typeof(aDesign).Name, new aDesign()},                       
                     {typeof(GenericPlugin).Name, new GenericPlugin()},
                     {typeof(MailPlugin).Name, new MailPlugin()},
                     {typeof(SerializationPlugin).Name, new SerializationPlugin()},
                     {typeof(ConsolePlugin).Name, new ConsolePlugin()},
                     {typeof(FormatPlugin).Name, new FormatPlugin()},
                    {typeof(CloudPlugin).Name, new CloudPlugin()},
                   {typeof(MessageBroker).Name, new MessageBroker()}
                      
                }; 
            }
        }     
       
        /// <summary>
        /// Kept separately from the dictionary, so a class added to one is not in the other unless
        /// it is listed there too.
        /// </summary>
        public static List<Type> types = new List<Type>() {             
             typeof(aControl), 
             typeof(aDesign),
             typeof(MailPlugin),
             typeof(SerializationPlugin),
             typeof(ConsolePlugin),
             typeof(FormatPlugin),
             typeof(GenericPlugin),
            typeof(CloudPlugin),
            typeof(MessageBroker)
        };
    }
}
