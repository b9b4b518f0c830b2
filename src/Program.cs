/*
 * Runs a console walk-through of Money and MoneyArray in three parts. First it reads two amounts
 * and subtracts kopecks from one in place. Next it applies the overloaded operators and
 * conversions to them. Last it builds a random array and a typed array and prints each one's
 * maximum. Each step waits for Enter, and the final lines print both static counters.
 */
using System;

namespace Лабораторная_9
{
    internal class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("Программа      /Money/");
            Console.WriteLine("-------------------------Часть 1--------------------------");
            Console.WriteLine("Создание двух объектов типа Money ----> m1 и m2");
            // Both use the parameterless constructor, so the Money count is 2 here.
            Money m1 = new Money(), m2 = new Money();
            Console.WriteLine("Введите значение рублей для объекта m1:");
            // GetInt accepts only values of 1 or more; kopecks of 100 or more carry into the
            // rubles already set.
            m1.Rub = GetInt();
            Console.WriteLine("Введите значение копеек для объекта m1:");
            m1.Kop = GetInt();
            Console.WriteLine("Введите значение рублей для объекта m2:");
            m2.Rub = GetInt();
            Console.WriteLine("Введите значение копеек для объекта m2:");
            m2.Kop = GetInt();
            Console.Write("m1 - "); m1.Show();
            Console.Write("m2 - "); m2.Show();

            Console.WriteLine("Нажмите Enter, для продолжения");
            Console.ReadLine();

            Console.WriteLine("Вычитание из объекта m1 заданного пользователем количества копеек - нестатическим методом");
            int num;
            while (true)
            {
                Console.Write("Введите число копеек для вычитания: ");
                string input = Console.ReadLine();
                if (int.TryParse(input, out num) == true)
                {
                    Console.WriteLine("Вы ввели число {0}", num);
                    break;
                }
                else
                    Console.WriteLine("Не удалось распознать число, попробуйте еще раз.");
            }
            // m1 itself is changed, so the next subtraction starts from this result.
            m1.Substract(num);

            Console.WriteLine("Нажмите Enter, для продолжения");
            Console.ReadLine();

            Console.WriteLine("Вычитание из объекта m1 заданного пользователем количества копеек - статическим методом");
            while (true)
            {
                Console.Write("Введите число копеек для вычитания: ");
                string input = Console.ReadLine();
                if (int.TryParse(input, out num) == true)
                {
                    Console.WriteLine("Вы ввели число {0}", num);
                    break;
                }
                else
                    Console.WriteLine("Не удалось распознать число, попробуйте еще раз.");
            }
            Money.SubstractStatic(m1, num);
            // This counts m1, m2 and the temporary made inside Substract, so 3 is printed here;
            // SubstractStatic creates none.
            Console.WriteLine("Количество созданных объектов класса Money: {0}", Money.GetCount());

            Console.WriteLine("Нажмите Enter, для продолжения");
            Console.ReadLine();

            Console.WriteLine("-------------------------Часть 2--------------------------");
            Console.WriteLine("Унарное вычитание копеек из объекта m2");
            Console.WriteLine("Результат:");
            // The operator changes the object m2 refers to. An amount like 2 rub 1 kop becomes 2
            // rub 0 kop, but if the entered kopecks were a multiple of 100 the kop part is 0 and
            // the whole amount resets to zero.
            m2--;
            m2.Show();

            Console.WriteLine("Нажмите Enter, для продолжения");
            Console.ReadLine();

            Console.WriteLine("Унарное добавление копейки к объекту m2");
            Console.WriteLine("Результат:");
            // Adds one kopeck in place, with a carry at 99.
            m2++;
            m2.Show();

            Console.WriteLine("Нажмите Enter, для продолжения");
            Console.ReadLine();

            Console.WriteLine("Бинарное вычитание объекта m1 из m2 и создание нового объекта m3");
            // Both amounts are taken in kopecks; a result below zero prints "Ошибка!" and gives 0.
            Money m3 = m2 - m1;
            m3.Show();

            Console.WriteLine("Нажмите Enter, для продолжения");
            Console.ReadLine();

            Console.WriteLine("Бинарное вычитание числа из объекта m2");
            while (true)
            {
                Console.Write("Введите число копеек для вычитания: ");
                string input = Console.ReadLine();
                if (int.TryParse(input, out num) == true)
                {
                    Console.WriteLine("Вы ввели число {0}", num);
                    break;
                }
                else
                    Console.WriteLine("Не удалось распознать число, попробуйте еще раз.");
            }
            // Rebinds m2 to a new object. A negative entry adds kopecks, and a result below zero
            // prints "Ошибка!" and gives 0.
            m2 = m2 - num;
            m2.Show();

            Console.WriteLine("Нажмите Enter, для продолжения");
            Console.ReadLine();

            Console.WriteLine("Бинарное вычитание объекта m2 из заданного числа");
            while (true)
            {
                Console.Write("Введите число копеек: ");
                string input = Console.ReadLine();
                if (int.TryParse(input, out num) == true)
                {
                    Console.WriteLine("Вы ввели число {0}", num);
                    break;
                }
                else
                    Console.WriteLine("Не удалось распознать число, попробуйте еще раз.");
            }
            // Entering 1000 with m2 at 3 rub 20 kop gives 680 kopecks, shown as 6 rub 80 kop.
            m2 = num - m2;
            m2.Show();

            Console.WriteLine("Нажмите Enter, для продолжения");
            Console.ReadLine();

            Console.WriteLine("Бинарное сложение объекта m1 и m2 и запомнить результат в объекте m3");
            // Adds m2, as left by the last step, to m1; kopecks over 99 carry into the rubles of
            // the new m3.
            m3 = m2 + m1;
            m3.Show();

            Console.WriteLine("Нажмите Enter, для продолжения");
            Console.ReadLine();

            Console.WriteLine("Бинарное сложение числа и объекта m2");
            while (true)
            {
                Console.Write("Введите число копеек: ");
                string input = Console.ReadLine();
                if (int.TryParse(input, out num) == true)
                {
                    Console.WriteLine("Вы ввели число {0}", num);
                    break;
                }
                else
                    Console.WriteLine("Не удалось распознать число, попробуйте еще раз.");
            }
            // A negative entry that pushes the kopecks below zero prints "Ошибка!" and zeroes only
            // the kopecks: 5 rub 30 kop plus -50 gives 5 rub 0 kop.
            m2 = num + m2;
            m2.Show();

            Console.WriteLine("Нажмите Enter, для продолжения");
            Console.ReadLine();

            Console.WriteLine("Операции приведения типа");
            Console.WriteLine("До преобразования m3:");
            m3.Show();
            // The implicit conversion keeps only rubles, so 4 rub 90 kop prints as 4.
            int R = (int)m3;
            Console.Write("После преобразования m3 ");
            Console.WriteLine($"{R} руб.");

            Console.WriteLine("Нажмите Enter, для продолжения");
            Console.ReadLine();

            Console.WriteLine("До преобразования m1:");
            m1.Show();
            // The explicit conversion returns only the kopecks divided by 100, so 3 rub 45 kop
            // prints 0.45.
            double M = (double)m1;
            Console.Write("После преобразования m1: ");
            Console.WriteLine($"{M} руб.");


            Console.WriteLine("Нажмите Enter, для продолжения");
            Console.ReadLine();
            Console.WriteLine("-------------------------Часть 3--------------------------");
            Console.WriteLine("Создать массив автоматически");
            // UInt32 parsing rejects negative input, and the uint value makes the next call pick
            // the random-filling constructor. An entry of 0 is accepted and gives an empty array.
            UInt32 size;
            while (true)
            {
                Console.Write("Введите количество элементов в массиве: ");
                string input = Console.ReadLine();
                if (UInt32.TryParse(input, out size) == true)
                {
                    Console.WriteLine("Вы ввели число {0}", size);
                    break;
                }
                else
                    Console.WriteLine("Не удалось распознать число, попробуйте еще раз.");
            }
            MoneyArray A = new MoneyArray(size);
            A.Show();
            Console.WriteLine("Нажмите Enter, для продолжения");
            Console.ReadLine();

            Console.WriteLine("Создать массив используя клавиатуру");
            while (true)
            {
                Console.Write("Введите количество элементов в массиве: ");
                string input = Console.ReadLine();
                // The int overload reads elements from the keyboard, and the check for 0 or more
                // avoids the exception that a negative array size raises.
                if (int.TryParse(input, out num) == true && num >= 0)
                {
                    Console.WriteLine("Вы ввели число {0}", num);
                    break;
                }
                else
                    Console.WriteLine("Не удалось распознать число, попробуйте еще раз.");
            }
            MoneyArray B = new MoneyArray(num);
            B.Show();
            // On an empty array the indexer returns a new 0 rub 0 kop, which then stands as the
            // maximum.
            Money max1 = A[0];
            for (int i = 0; i < A.Length; ++i)
            {
                // Money has no comparison operator, so both sides convert implicitly to int and
                // only rubles are compared. With 5 rub 10 kop and 5 rub 90 kop neither is greater,
                // and the earlier element is kept.
                if (A[i] > max1)
                {
                    max1 = A[i];
                }
            }
            Console.Write("Максимальный элемент массива, созданного автоматически ");
            max1.Show();
            Money max2 = B[0];
            for (int i = 0; i < B.Length; ++i)
            {
                // This is the same rubles-only comparison as above, applied to the typed array.
                if (B[i] > max2)
                {
                    max2 = B[i];
                }
            }
            Console.Write("Максимальный элемент массива, созданного вручную ");
            max2.Show();
            // The Money count includes every temporary made by the operators and Substract, every
            // array element, and any fallback from an out-of-range index.
            Console.WriteLine("Количество созданных объектов класса Money: {0}", Money.GetCount());
            // Only A and B were built with sized constructors, so this prints 2.
            Console.WriteLine("Количество созданных объектов класса MoneyArray: {0}", MoneyArray.GetCount());
            Console.ReadLine();

        }
        /// <summary>
        /// Repeats until the line parses as an int of at least 1, so 0 and negative values are
        /// rejected and asked for again; the value is returned unchanged.
        /// </summary>
        private static int GetInt()
        {
            Console.WriteLine("Введите целое положительное число: ");
            bool f1;
            int x;
            do
            {
                string s;
                s = Console.ReadLine();
                f1 = int.TryParse(s, out x);
                if (!f1 || x < 1)
                {
                    Console.WriteLine("Некорректные данные, введите целое число большее 0! Повторите ввод: ");
                }
            }
            while (!f1 || x < 1);

            return x;
        }
    }
}
