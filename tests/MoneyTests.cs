/*
 * xUnit tests for the Money and MoneyArray classes: they check kopeck carrying, subtraction that
 * bottoms out at zero, casts, equality, array indexing and the static creation counters. Each test
 * that reads or prints goes through Run, which redirects the console, so tests share process-wide
 * console state and the static counters, and the assembly turns off parallel test runs. Counter
 * checks compare against values read at the start of a test rather than absolute numbers.
 */
using System;
using System.Globalization;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Лабораторная_9
{
    public class MoneyTests
    {
        // Runs the action with the given lines as keyboard input and returns what it printed.
        private static string Run(Action action, params string[] input)
        {
            // The writer is created first so the returned text is only what the action printed.
            var output = new StringWriter();
            Console.SetIn(new StringReader(string.Join("\n", input) + "\n"));
            Console.SetOut(output);
            // The invariant culture makes doubles print with a dot, which the check for "0.1"
            // relies on.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            action();
            return output.ToString();
        }

        [Fact]
        public void MainWalksThroughAllParts()
        {
            // Both counters are read before Main runs, because earlier tests have already raised
            // them.
            int money = Money.GetCount(), arrays = MoneyArray.GetCount();
            // Main is found as the assembly entry point and invoked with an empty argument array;
            // the strings that follow are fed to it one per line.
            string output = Run(() => typeof(Money).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }),
                "abc", "0", "1", "250", "5", "5", "",
                "x", "30", "", "10", "", "", "", "",
                "100", "", "1000", "", "", "250", "", "", "",
                "-1", "2", "", "2", "3", "0", "250", "7", "");

            // Splitting on the message gives one more piece than its occurrences, so this demands
            // exactly two.
            Assert.Equal(2, output.Split("Некорректные данные").Length - 1);
            Assert.Contains("m1 - 3 руб, 50 коп\nm2 - 5 руб, 5 коп\n", output);
            Assert.Contains("Не удалось распознать число, попробуйте еще раз.\nВведите число копеек для вычитания: Вы ввели число 30\n3 руб. 50 коп. - 30 коп. = 3 руб. 20 коп.\n", output);
            Assert.Contains("3 руб. 20 коп. - 10 коп. = 3 руб. 10 коп.\nКоличество созданных объектов класса Money: " + (money + 3), output);
            Assert.Contains("Результат:\n5 руб, 4 коп\n", output);
            Assert.Contains("Результат:\n5 руб, 5 коп\n", output);
            Assert.Contains("m3\n1 руб, 95 коп\n", output);
            Assert.Contains("число 100\n4 руб, 5 коп\n", output);
            Assert.Contains("число 1000\n5 руб, 95 коп\n", output);
            Assert.Contains("m3\n9 руб, 5 коп\n", output);
            Assert.Contains("число 250\n8 руб, 45 коп\n", output);
            Assert.Contains("После преобразования m3 9 руб.\n", output);
            Assert.Contains("После преобразования m1: 0.1 руб.\n", output);
            // The text after the echo of 2 holds the two randomly filled elements on its first two
            // lines.
            string[] random = output.Split("Вы ввели число 2\n")[1].Split('\n');
            Assert.Matches(@"^\d{1,3} руб, \d{1,2} коп$", random[0]);
            Assert.Matches(@"^\d{1,3} руб, \d{1,2} коп$", random[1]);
            Assert.Contains("3 руб, 0 коп\n250 руб, 7 коп\n", output);
            Assert.Contains("Максимальный элемент массива, созданного вручную 250 руб, 7 коп\n", output);
            Assert.Contains("Количество созданных объектов класса Money: " + (money + 12), output);
            Assert.Contains("Количество созданных объектов класса MoneyArray: " + (arrays + 2), output);
        }

        [Fact]
        public void SettersCarryKopecksAndRejectNegatives()
        {
            // 250 kopecks carry 2 rubles, so 1 rub 250 kop becomes 3 rub 50 kop.
            Money m = new Money(1, 250);
            Assert.Equal(3, m.Rub);
            Assert.Equal(50, m.Kop);
            // Each negative setter prints one error line and stores 0 instead.
            Assert.Equal("Ошибка!\nОшибка!\n", Run(() => { m.Rub = -1; m.Kop = -1; }));
            Assert.Equal(0, m.Rub);
            Assert.Equal(0, m.Kop);
        }

        [Fact]
        public void SubstractMethodsBorrowFromRublesAndChangeTheObject()
        {
            Money m = new Money(5, 20);
            int count = Money.GetCount();
            // 520 − 50 = 470 kopecks; the instance method adds one to the Money counter, while the
            // static version leaves it unchanged.
            Assert.Equal("5 руб. 20 коп. - 50 коп. = 4 руб. 70 коп.\n", Run(() => m.Substract(50)));
            Assert.Equal(count + 1, Money.GetCount());
            Assert.Equal("4 руб. 70 коп. - 171 коп. = 2 руб. 99 коп.\n", Run(() => Money.SubstractStatic(m, 171)));
            Assert.Equal(count + 1, Money.GetCount());
            Assert.True(m.Equals(new Money(2, 99)));
            // 299 − 330 would go below zero, so one error is printed and the object becomes 0 rub
            // 0 kop.
            Assert.Equal("Ошибка!\n2 руб. 99 коп. - 330 коп. = 0 руб. 0 коп.\n", Run(() => m.Substract(330)));
            Assert.True(m.Equals(new Money(0, 0)));
            m = new Money(1, 0);
            // From 1 rub 0 kop, subtracting 250 prints two error lines before ending at zero.
            Assert.Equal("Ошибка!\nОшибка!\n1 руб. 0 коп. - 250 коп. = 0 руб. 0 коп.\n", Run(() => Money.SubstractStatic(m, 250)));
            Assert.True(m.Equals(new Money(0, 0)));
        }

        [Fact]
        public void DecrementResetsOnAZeroPartAndIncrementCarries()
        {
            Money m = new Money(2, 99);
            // 2 rub 99 kop plus one kopeck carries to 3 rub 0 kop; decrementing that, with its
            // kopeck part at zero, gives 0 rub 0 kop.
            m++;
            Assert.True(m.Equals(new Money(3, 0)));
            m--;
            Assert.True(m.Equals(new Money(0, 0)));
            m = new Money(2, 5);
            m--;
            Assert.True(m.Equals(new Money(2, 4)));
        }

        [Fact]
        public void AdditionAndSubtractionGoThroughKopecks()
        {
            Money a = new Money(5, 20), b = new Money(1, 90);
            // Operands work as total kopecks: 520 − 190 = 330, 520 − 130 = 390, 600 − 520 = 80,
            // 520 + 190 = 710, 520 + 85 = 605.
            Assert.True((a - b).Equals(new Money(3, 30)));
            Assert.True((a - 130).Equals(new Money(3, 90)));
            Assert.True((600 - a).Equals(new Money(0, 80)));
            Assert.True((a + b).Equals(new Money(7, 10)));
            Assert.True((a + 85).Equals(new Money(6, 5)));
            Assert.True((85 + a).Equals(new Money(6, 5)));
            Money[] below = null;
            // 190 − 520, 520 − 521 and 519 − 520 are all negative, so each prints an error and
            // yields zero.
            Assert.Equal("Ошибка!\nОшибка!\nОшибка!\n", Run(() => below = new[] { b - a, a - 521, 519 - a }));
            Assert.All(below, m => Assert.True(m.Equals(new Money(0, 0))));
        }

        [Fact]
        public void CastsKeepRublesOrGiveKopecksAsAFraction()
        {
            Money m = new Money(7, 25);
            Assert.Equal(7, (int)m);
            // The double cast gives only the kopecks as a fraction of a ruble, 25 → 0.25, and the
            // rubles are dropped.
            Assert.Equal(0.25, (double)m);
        }

        [Fact]
        public void EqualsComparesRublesAndKopecksOfMoneyOnly()
        {
            Money m = new Money(4, 10);
            // 3 rub 110 kop normalizes to 4 rub 10 kop, so they are equal; a plain int is never
            // equal.
            Assert.True(m.Equals(new Money(3, 110)));
            Assert.False(m.Equals(new Money(4, 11)));
            Assert.False(m.Equals(new Money(5, 10)));
            Assert.False(m.Equals(410));
        }

        [Fact]
        public void RandomArrayStaysInRange()
        {
            MoneyArray array = new MoneyArray(300u);
            for (int i = 0; i < array.Length; ++i)
            {
                Assert.InRange(array[i].Rub, 1, 999);
                Assert.InRange(array[i].Kop, 0, 99);
            }
        }

        [Fact]
        public void KeyboardArrayIndexerAndCounts()
        {
            int money = Money.GetCount(), arrays = MoneyArray.GetCount();
            MoneyArray array = null;
            // Input 4 and 150, with "x" in between, gives 4 rub plus 1 rub 50 kop = 5 rub 50 kop;
            // then 1 and 2 give the second element.
            Run(() => array = new MoneyArray(2), "4", "x", "150", "1", "2");
            new MoneyArray();
            Assert.Equal(arrays + 1, MoneyArray.GetCount());
            Assert.True(array[0].Equals(new Money(5, 50)));
            Assert.True(array[1].Equals(new Money(1, 2)));
            // Indexes outside 0..Length−1 read as a zero Money.
            Assert.True(array[2].Equals(new Money(0, 0)));
            Assert.True(array[-1].Equals(new Money(0, 0)));
            Assert.Equal(money + 8, Money.GetCount());
            Money first = array[0];
            // Writing past the end prints one error and leaves the existing elements as the same
            // instances.
            Assert.Equal("Ошибка!\n", Run(() => array[2] = new Money(9, 9)));
            Assert.Same(first, array[0]);
            Assert.Equal(2, array.Length);
        }
    }
}
