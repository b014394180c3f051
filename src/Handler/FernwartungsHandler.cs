/*
 * Holds no state or behaviour; its only member is an empty constructor.
 */
using TelreNor.Classes;



namespace TelreNor.Handler
{
    public class FernwartungsHandler
    {
   

        public FernwartungsHandler()
        {
            
        }


    }
}
