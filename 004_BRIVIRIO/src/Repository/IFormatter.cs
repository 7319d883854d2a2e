namespace BRIVIRIO.Repository
{
    /// <summary>
    /// Internal interface, so it is visible only inside this assembly.
    /// </summary>
    interface IFormatter
    {
        /// <summary>
        /// <seealso cref="ApplicationRepository.BeginRead"/>
        /// または<seealso cref="ApplicationRepository.CountBeginRead"/>
        /// メソッドで取得したデータを
        /// ファイルに保存するときの文字列のフォーマットをします。
        /// </summary>
        /// <returns>ファイルに保存するフォーマットをした値。</returns>
        string Format(object value);
    }
}
