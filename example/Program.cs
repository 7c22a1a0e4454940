/*
 * Runs one fixed example through the library: a 30-year-old profile's basal metabolism and
 * estimated energy need, its BMI, the calories burnt in one hour at one METs code, and the foods
 * and energy of dish 174. Each data table is loaded into its own textbag, using that class's
 * layout constants, before any lookup reads it. All results go to the console.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using JalreZa;

// A made-up person: the tables come from each class's DEFAULT text, loaded into textbag as a caller does.
CultureInfo.CurrentCulture = new CultureInfo("ja-JP");
// Both cultures are set before any table loads or lookup runs, so every later call sees the
// Japanese culture.
GENERIC.LANGUAGE.クMASTER = new CultureInfo("ja-JP");
string sex = "だん性";
int age = 30;
double height = 170, weight = 65;
string level = "２";

var kcal = new textbag();
kcal.set(KIJUN2020.KCAL.DEFAULT(), KIJUN2020.KCAL.TITLEROW, KIJUN2020.KCAL.STARTROW, KIJUN2020.KCAL.KEYCOLUMN, KIJUN2020.KCAL.ROWKUGIRI, KIJUN2020.KCAL.COLUMNKUGIRI, KIJUN2020.KCAL.OUTKUGIRI, KIJUN2020.KCAL.OUTKUGIRI2);
double reference = KIJUN2020.KCAL.基礎代謝基準値または参照体重_BasalMetabolicReferenceValueOrReferenceWeight(kcal, sex, age, true, true, double.NaN);
double pal = KIJUN2020.KCAL.身体活動レベルから数値(kcal, sex, age, level, true, double.NaN);
double bmr = KIJUN2020.KCAL.calc.基礎代謝量_BasalMetabolicRate(reference, weight);
foreach (var energy in KIJUN2020.KCAL.calc.推定エネルギー必要量_EstimatedEnergyRequirements(bmr, pal, double.NaN, double.NaN, null))
{
    Console.WriteLine($"{sex} {age}y {height}cm {weight}kg level {level}: BMR {reference} x {weight} = {bmr} kcal, x {pal} = {energy.Value} {energy.Key.tani} ({energy.Key.name})");
}

double bmi = SPORTS.BMI.weightTObmi(height, weight);
Console.WriteLine($"BMI {Math.Round(bmi, 2)} ({SPORTS.BMI.BMI_to_obesityWTO(bmi)})");

var mets = new textbag();
mets.set(SPORTS.METS.DEFAULT(), SPORTS.METS.TITLEROW, SPORTS.METS.STARTROW, SPORTS.METS.KEYCOLUMN, SPORTS.METS.ROWKUGIRI, SPORTS.METS.COLUMNKUGIRI, SPORTS.METS.OUTKUGIRI, SPORTS.METS.OUTKUGIRI2);
int code = 18230;
double value = SPORTS.METS.codeTOmets(mets, code, double.NaN);
minmaxdbl burnt = SPORTS.METSCALC.metsTOkcal(value, 1, weight);
Console.WriteLine($"{code} {SPORTS.METS.codeTOkind(mets, code, false)}: {value} METs, 1 h = {burnt.minmax(1, "kcal")}");

// One dish of DISH.DEFAULT() broken into food amounts, each food's name and energy read from the shipped FOOD file.
var dishes = new textbag();
dishes.set(DISH.DEFAULT(), DISH.TITLEROW, DISH.STARTROW, DISH.KEYCOLUMN, DISH.ROWKUGIRI, DISH.COLUMNKUGIRI, DISH.OUTKUGIRI, DISH.OUTKUGIRI2);
var food = new textbag();
// The path starts from AppContext.BaseDirectory, so it resolves next to the program whatever the
// working directory is; File.ReadAllText throws if the file is absent.
food.set(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, FOOD.FOLDERNAME, FOOD.FILENAME)), FOOD.TITLEROW, FOOD.STARTROW, FOOD.KEYCOLUMN, FOOD.ROWKUGIRI, FOOD.COLUMNKUGIRI, FOOD.OUTKUGIRI, FOOD.OUTKUGIRI2);
var all = new Dictionary<int, dish>();
foreach (int key in dishes.keys()) all[key] = DISH.item_dish(dishes, key, null);
// The indexer throws KeyNotFoundException if the dish table has no key 174.
dish yakitori = all[174];
Console.WriteLine($"174 {yakitori.name}:");
foreach (codeminmaxdbl part in DISH.fdshlistTOfoodlist(all, yakitori, null))
{
    double per100g = GENERIC.DOUBLE.strTOdbl(FOOD.eiyoTOminmax_Item(food, part.code, new eiyo { name = "エネルギー", tani = "kcal" }, true, ""), double.NaN);
    // Scales energy per FOOD.GRAMME_ATARI grams to the part's grams: 200 kcal per 100 g with
    // part.min 50 gives 200 × 50 / 100 = 100 kcal, and a NaN from strTOdbl prints as NaN.
    Console.WriteLine($"  {part.code} {FOOD.name(food, part.code, true, "")} {part.min} g = {per100g * part.min / FOOD.GRAMME_ATARI} kcal");
}
