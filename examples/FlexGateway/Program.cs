using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FluorineFx;
using Newtonsoft.Json;
using Spring.Context.Support;

namespace SeldaLio.T1.Examples
{
    /// <summary>
    /// Does the remoting gateway's part for the Flex movies: takes each service from the program's
    /// container by its id, calls the method the movie names with what the movie sends (ASObjects,
    /// arrays as object[]) and prints the result. Needs MariaDB t1 (scripts/db-setup.sh).
    /// </summary>
    class Program
    {
        static object Call(string serviceId, string method, params object[] args)
        {
            object service = ContextRegistry.GetContext().GetObject(serviceId);
            object result = service.GetType().GetMethod(method).Invoke(service, args);
            ICollection rows = result as ICollection;
            string text = rows != null && method.StartsWith("GetAllTB_") ? rows.Count + " rows" : JavaScriptConvert.SerializeObject(result);
            Console.WriteLine(serviceId + "." + method + "(" + JavaScriptConvert.SerializeObject(args) + ") -> " + text);
            return result;
        }

        /// <summary>A value as the movie sends it back: objects arrive as ASObject, lists as object[].</summary>
        static object AsSent(object value)
        {
            Hashtable hash = value as Hashtable;
            if (hash != null)
            {
                ASObject obj = new ASObject();
                foreach (DictionaryEntry entry in hash)
                    obj[(string)entry.Key] = AsSent(entry.Value);
                return obj;
            }
            IList list = value as IList;
            return list != null ? list.Cast<object>().Select(AsSent).ToArray() : value;
        }

        static void Main(string[] args)
        {
            string dictionary = "Dictionary.TB_Append_GameHandler TB_Append_Game_ReferencesHandler TB_Append_Pass_RelationHandler TB_Build_ActionHandler"
                + " TB_Build_InflHandler TB_Build_LevelHandler TB_Build_PropHandler TB_Build_TribeHandler TB_Build_TypeHandler TB_Build_Upgrade_ConditionHandler"
                + " TB_City_LevelHandler TB_City_PropHandler TB_CountryHandler TB_Gloabal_Task_TargetHandler TB_MaterialHandler TB_Material_TypeHandler"
                + " TB_NpcHandler TB_Obj_SortHandler TB_PassHandler TB_Pass_Group_TypeHandler TB_Pass_HardHandler TB_Pass_MaterialHandler TB_Pass_PartHandler"
                + " TB_Pass_RewardHandler TB_ResHandler TB_Scene_InfoHandler TB_Scene_Sel_InfoHandler TB_User_LevelHandler TB_User_PropHandler";
            Dictionary<string, IList> rows = new Dictionary<string, IList>();
            foreach (string id in dictionary.Split(' '))
                rows[id] = (IList)Call(id, "GetAll" + id.Replace("Dictionary.", "").Replace("Handler", ""));

            // The campaign map: open the first campaign, then drop its first tollgate where it already is.
            IList games = rows["Dictionary.TB_Append_GameHandler"];
            if (games.Count > 0)
            {
                Hashtable campaign = (Hashtable)Call("AppendHandler", "FlexGetAppend", ((Model.TB_Append_Game)games[0]).AGId);
                foreach (Hashtable tollgate in ((IList)campaign["tollgates"]).Cast<Hashtable>().Take(1))
                {
                    ASObject point = new ASObject();
                    point["id"] = tollgate["id"];
                    point["x"] = tollgate["map_X"] ?? 0;
                    point["y"] = tollgate["map_Y"] ?? 0;
                    Call("AppendHandler", "SaveAppendPoint", point);
                }
            }

            // The battle map editor: the unit tree, then the first pass's squads, saved back as the movie sends them.
            Call("PassHandler", "GetMaterial", 0);
            IList passes = rows["TB_PassHandler"];
            if (passes.Count > 0)
            {
                Hashtable map = (Hashtable)Call("PassHandler", "GetPassMaterial", ((Model.TB_Pass)passes[0]).PassId);
                Call("PassHandler", "SavePassMaterial", AsSent(map));
            }
        }
    }
}
