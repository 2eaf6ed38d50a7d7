/*
 * Supplies a fixed key string through the protected myKey method.
 */
using System;

namespace Business
{
     internal class Key
    {
        protected String myKey()
        {
            string Key="<SECRET_KEY_PLACEHOLDER>";
            return Key;
        }
    }
}
