namespace DRAVEVIA.CIU.Common
{
    /// <summary>
    /// 通用队列接口
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IQueue<T>
    {
        /// <summary>
        /// 入队
        /// </summary>
        /// <param name="item"></param>
        void Enqueue(T item);

        /// <summary>
        /// 出队
        /// </summary>
        /// <param name="ret"></param>
        /// <returns></returns>
        bool TryDequeue(out T ret);
    }
}
