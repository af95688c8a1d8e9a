/*
 * Holds three settable AppModule references, named Contact, Lead and Opportunity.
 */
namespace SyraVex.Model
{
  public  class AppModuleMap
    {
        public AppModule Contact { get; set; }

        public AppModule Lead { get;  set; }

        public AppModule Opportunity { get;  set; }
    }
}
