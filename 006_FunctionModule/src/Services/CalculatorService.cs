/*
 * Wraps the static CalculatorWebService calls for add, subtract, multiply and divide, each taking
 * and returning Int32. On an exception, every method shows its message in a browser alert and then
 * rethrows, so the caller still sees the failure.
 */
namespace FunctionModule.Services
{
   using System;
   using System.Html;
   using Resources.WebServices;

   public class CalculatorService
   {
      public CalculatorService()
      {

      }

      /// <summary>
      /// Returns whatever the web service computes; no local arithmetic or range check happens
      /// here.
      /// </summary>
      public Int32 Add(Int32 x, Int32 y)
      {
         try
         {
            return CalculatorWebService.Add(x, y);
         }
         catch (Exception e)
         {
            // The alert comes before the rethrow, so the user is told even if no caller handles
            // the exception.
            Window.Alert(e.Message);
            throw e;
         }
      }

      public Int32 Multiply(Int32 x, Int32 y)
      {
         try
         {
            return CalculatorWebService.Multiply(x, y);
         }
         catch (Exception e)
         {
            Window.Alert(e.Message);
            throw e;
         }
      }

      public Int32 Subtract(Int32 x, Int32 y)
      {
         try
         {
            return CalculatorWebService.Subtract(x, y);
         }
         catch (Exception e)
         {
            Window.Alert(e.Message);
            throw e;
         }
      }

      public Int32 Divide(Int32 x, Int32 y)
      {
         try
         {
            return CalculatorWebService.Divide(x, y);
         }
         catch (Exception e)
         {
            Window.Alert(e.Message);
            throw e;
         }
      }
   }
}
