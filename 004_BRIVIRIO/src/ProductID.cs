using System;

namespace BRIVIRIO
{
    ///<summary>製品IDを扱うための静的クラスです。</summary>
    public static class ProductID
    {
        ///<summary>一意なGUIDから生成します。</summary>
        public static string GetID() => Guid.NewGuid().ToString();
    }
}
