using BravoFen.Model;
using CyviTec.Model;
using System.Collections.Generic;
using ValmeDor.Shared.Models;

namespace BravoFen
{
    /// <summary>
    /// مقادیر سراسری که برنامه میزبان تنظیم می کند
    /// </summary>
    public static class AccConstants
    {
        /// <summary>
        /// Set by DatabaseService.Init; every service branches on its SoftwareName.
        /// </summary>
        public static ConnectionStringModel CurrentConnection = new ConnectionStringModel();

        /// <summary>
        /// Request headers sent with every back-end call.
        /// </summary>
        public static List<KeyValue> header = new List<KeyValue>();

        public static LoginedUserModel loginedUser;

        public static string ValmeDorAppUrl = "http://valmedor.service.example/";

        public static string ParsianAndroidAppUrl = "http://app2.service.example/";

        /// <summary>
        /// Key is the title, Value the software name; index 0 means no choice.
        /// </summary>
        public static List<KeyValue> AccList = new List<KeyValue>
        {
            new KeyValue("انتخاب کنید", "Undifined"),
            new KeyValue("پارسیان", "Parsian"),
            new KeyValue("سکان", "Sokan"),
            new KeyValue("محلی", "Local")
        };
    }
}
