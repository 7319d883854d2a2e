/*
 * Hands out sequential integers: Publish increments Count before returning it, so with the default
 * start of 0 the first number is 1.
 */
namespace BRIVIRIO
{
    ///<summary>連番IDの管理を行います。</summary>
    public class IDNumberPublisher
    {
        ///<summary>発行数を取得します。</summary>
        public int Count { get; private set; }

        public IDNumberPublisher(int start = 0)
        {
            this.Count = start;
        }

        ///<summary>次の連番を取得します。</summary>
        public int Publish()
        {
            this.Count += 1;

            return this.Count;
        }
    }
}
