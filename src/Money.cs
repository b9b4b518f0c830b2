/*
 * Stores an amount as rubles and kopecks and keeps kopecks within 0..99 by carrying the excess
 * into rubles inside the Kop setter. Negative input to either setter prints "Ошибка!" and stores
 * 0. Arithmetic converts to total kopecks and feeds the result back through the setters, so Rub
 * has to be set before Kop. Substract, SubstractStatic, ++ and -- change the given object, while +
 * and - return a new one.
 */
using System;

namespace Лабораторная_9
{
    public class Money
    {
        private int rub;
        private int kop;
        /// <summary>
        /// Grows on every constructor call, temporaries included.
        /// </summary>
        private static int count;
        public static int GetCount()
        {
            return count;
        }
        public int Rub
        {
            get { return rub; }
            set
            {
                if (value < 0)
                {
                    Console.WriteLine("Ошибка!");
                    rub = 0;
                }
                else
                    rub = value;
            }
        }
        public int Kop
        {
            get { return kop; }
            set
            {
                if (value < 0)
                {
                    Console.WriteLine("Ошибка!");
                    kop = 0;
                }
                else
                {
                    if (value > 99)
                    {
                        // 250 kopecks add 2 to the rubles already stored and leave 50.
                        rub += value / 100;
                        kop = value % 100;
                    }
                    else
                        kop = value;
                }
            }
        }
        public Money()
        {
            this.Rub = 0;
            this.Kop = 0;
            ++count;
        }
        public Money(int rubles, int kopeks)
        {
            // Rub is set first so the Kop setter's carry is not overwritten: (1, 150) gives 2 rub
            // 50 kop.
            this.Rub = rubles;
            this.Kop = kopeks;
            ++count;
        }
        public void Show()
        {
            Console.WriteLine(String.Format("{0} руб, {1} коп", Rub, Kop));
        }
        public void Substract(int kopeks)
        {
            Money temp = new Money();
            // The kop field briefly holds the whole total: 5 rub 30 kop minus 50 gives 480, which
            // is split into 4 rub 80 kop.
            temp.kop = rub * 100 + kop - kopeks;
            temp.Rub = temp.kop / 100;
            temp.Kop = temp.kop % 100;
            Console.WriteLine("{0} руб. {1} коп. - {2} коп. = {3} руб. {4} коп.", Rub, Kop, kopeks, temp.Rub, Math.Abs(temp.Kop));
            Rub = temp.Rub;
            Kop = Math.Abs(temp.Kop);
        }
        public static void SubstractStatic(Money m, int kopeks)
        {
            // The originals are saved for the printout because the fields of m are overwritten
            // below; 3 rub 20 kop minus 150 ends as 1 rub 70 kop.
            int rubBefore = m.Rub;
            int kopBefore = m.Kop;
            m.kop = m.rub * 100 + m.kop - kopeks;
            m.Rub = m.kop / 100;
            m.Kop = m.kop % 100;
            Console.WriteLine("{0} руб. {1} коп. - {2} коп. = {3} руб. {4} коп.", rubBefore, kopBefore, kopeks, m.Rub, Math.Abs(m.Kop));
        }
        public static Money operator --(Money m)
        {
            // Only an amount with both parts positive loses a kopeck; any other amount, such as 5
            // rub 0 kop, becomes zero.
            if (m.Kop > 0 && m.Rub > 0)
                --m.Kop;
            else
            {
                m.Rub = 0;
                m.Kop = 0;
            }
            return m;
        }
        public static Money operator ++(Money m)
        {
            // At 99 kopecks the setter carries: 2 rub 99 kop becomes 3 rub 0 kop.
            m.Kop++;
            return m;
        }
        public static Money operator +(Money m1, Money m2)
        {
            Money temp = new Money();
            temp.Rub = m2.Rub + m1.Rub;
            // For 1 rub 70 kop plus 2 rub 50 kop, 3 rubles are set first, then 120 kopecks carry
            // to give 4 rub 20 kop.
            temp.Kop = m1.Kop + m2.Kop;
            return temp;
        }
        public static Money operator +(Money m1, int kop)
        {
            Money temp = new Money();
            temp.Rub = m1.Rub;
            temp.Kop = m1.Kop + kop;
            return temp;
        }
        public static Money operator +(int kop, Money m1)
        {
            Money temp = new Money();
            temp.Rub = m1.Rub;
            temp.Kop = m1.Kop + kop;
            return temp;
        }
        public static Money operator -(int kop, Money m1)
        {
            Money temp = new Money();
            temp.Kop = kop - (m1.Rub * 100 + m1.Kop);
            return temp;
        }
        public static Money operator -(Money m1, int kop)
        {
            Money temp = new Money();
            temp.Kop = m1.Rub * 100 + m1.Kop - kop;
            return temp;
        }
        public static Money operator -(Money m1, Money m2)
        {
            Money temp = new Money();
            temp.Kop = m1.Rub * 100 + m1.Kop - (m2.Rub * 100 + m2.Kop);
            return temp;
        }
        public static implicit operator int(Money m)
        {
            return m.Rub;
        }
        public static explicit operator double(Money m)
        {
            // Rubles are left out: 3 rub 45 kop gives 0.45.
            return m.Kop / 100.0;
        }
        public override bool Equals(object obj)
        {
            if (obj is Money b)
                return this.Rub == b.Rub && this.Kop == b.Kop;
            else
                return false;
        }
    }
}
