/*
 * Stateless integer arithmetic on two operands.
 */
namespace CalculatorModule.Services {
   public class CalculatorService {
      public CalculatorService() {
      }

      public int Add(int x, int y) {
         return x + y;
      }

      public int Multiply(int x, int y) {
         return x * y;
      }

      public int Subtract(int x, int y) {
         return x - y;
      }

      /// <summary>
      /// Truncates toward zero, so 7 and 2 give 3; y of zero throws DivideByZeroException.
      /// </summary>
      public int Divide(int x, int y) {
         return x / y;
      }
   }
}
