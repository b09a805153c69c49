namespace FM.Core.Framework.ScheduleManager
{
   /// <summary>
   /// Implemented by classes that should be run by the schedule manager
   /// </summary>
   public interface ITask
   {
       /// <summary>
       /// Runs the task. If the task needs a connection to a database, it should open
       /// it inside this method, and close it when done, to avoid having connections 
       /// open for a long time
       /// </summary>
       void Run();

       /// <summary>
       /// This property is settable, unlike UseTransactionScope, so a name can be assigned to the
       /// task from outside.
       /// </summary>
       string Name { get; set; }

       /// <summary>
       /// Tells the runner whether Run should be wrapped in a TransactionScope.
       /// </summary>
       bool UseTransactionScope { get; }

       void Initialize();
   }
}
