namespace GARRETRA.EG.Tasks.CommonTaskClasses {}
