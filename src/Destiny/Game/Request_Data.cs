/*
 * Bundles a request type with its arguments.
 */
namespace Destiny.Game
{
    public class Request_Data
    {
        public GameRequestType ReqType;
        public object[] vars;
        /// <summary>
        /// Any arguments after the type become vars in order; passing none gives an empty array.
        /// </summary>
        public Request_Data(GameRequestType argType, params object[] argVars)
        {
            ReqType = argType;
            vars = argVars;
        }
    }
}
