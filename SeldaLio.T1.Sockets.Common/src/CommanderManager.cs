/*
 * Turns hero instance records into Model.Commander objects, one at a time or as a list. Each
 * conversion hands a fresh commander and the hero to the shared Utils.Copy. The list overload
 * keeps the input order and returns an empty list for an empty input.
 */
using System;
using System.Collections.Generic;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.Sockets.Common
{
    public class CommanderManager
    {


        /// <summary>
        /// 将英雄列表转成武将列表
        /// </summary>
        /// <param name="heroinfolist"></param>
        /// <returns></returns>
        public static IList<Model.Commander> Convert(IList<TB_Hero_Inst> heroinfolist)
        {
            IList<Model.Commander> commanders = new List<Model.Commander>();
            for (int i = 0; i < heroinfolist.Count; i++)
            {
                commanders.Add(Convert(heroinfolist[i])); 
            }
            return commanders; 
        }

        /// <summary>
        /// 将英雄转为武将
        /// </summary>
        /// <param name="heroinfo"></param>
        /// <returns></returns>
        public static Model.Commander Convert(TB_Hero_Inst heroinfo)
        { 
            Model.Commander commander = new Model.Commander();
            SeldaLio.T1.Common.Utils.Copy(commander, heroinfo);
            return commander;
        }

    }
}
