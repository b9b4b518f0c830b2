/*
 * Holds a fixed-size array of Money, filled with random amounts or with amounts typed at the
 * console. The constructor is chosen by whether the size argument is uint or int. The indexer
 * checks bounds, and a static counter tracks instances made by the sized constructors.
 */
using System;

namespace Лабораторная_9
{
    public class MoneyArray
    {
        // Переменные объекта
        private Money[] arr; // массив типа Money
        static int count = 0; // счетчик объектов типа MoneyArray
        static Random rnd = new Random();
        public static int GetCount()
        {
            return MoneyArray.count;
        }
        public int Length
        {
            get
            { return arr.Length; }
        }
        public MoneyArray()
        {
            this.arr = null;
        }
        public MoneyArray(uint size)
        {
            arr = new Money[size];
            for (int i = 0; i < size; ++i)
            {
                Money temp = new Money();
                // Next excludes its upper bound, so rubles fall in 1..999 and kopecks in 0..99.
                temp.Rub = rnd.Next(1, 1000);
                temp.Kop = rnd.Next(0, 100);
                arr[i] = temp;
            }
            ++count;
        }
        public MoneyArray(int size)
        {
            // A negative size makes the allocation throw OverflowException, which is why the
            // caller checks for it.
            arr = new Money[size];
            for (int i = 0; i < size; ++i)
            {
                Money temp = new Money();
                Console.WriteLine("Введите количество рублей {0} элемента", i + 1);
                int rub, kop;
                while (!int.TryParse(Console.ReadLine(), out rub))
                    Console.WriteLine("Не удалось распознать число, попробуйте еще раз.");
                Console.WriteLine("Введите количество копеек {0} элемента", i + 1);
                while (!int.TryParse(Console.ReadLine(), out kop))
                    Console.WriteLine("Не удалось распознать число, попробуйте еще раз.");
                // Values pass through the setters, so negatives become 0 and kopecks above 99
                // carry into the rubles set just before.
                temp.Rub = rub;
                temp.Kop = kop;
                arr[i] = temp;
            }
            ++count;
        }
        public void Show()
        {
            foreach (Money el in arr)
                el.Show();
        }
        public Money this[int index]
        {
            get
            {
                // An index out of range gets a fresh zero amount that is not stored but still
                // raises the Money count.
                if (index >= 0 && index < arr.Length)
                    return arr[index];
                else
                    return new Money(0, 0);
            }
            set
            {
                // Out-of-range writes are dropped after the message.
                if (index >= 0 && index < arr.Length)
                    arr[index] = value;
                else
                    Console.WriteLine("Ошибка!");
            }
        }
    }
}
