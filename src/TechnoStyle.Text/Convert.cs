using System;
using System.Linq;
using System.Text;



namespace TechnoStyle.Text
{
    public static class Convert
    {
        // 全角(Zen)と半角(Han)の間の差
        const int cZenHanOffset = 0xFEE0;

        // 半角カタカナ (U+FF61 - U+FF9F) と同じ並びの全角カタカナ
        const string cZenKatakana = "。「」、・ヲァィゥェォャュョッーアイウエオカキクケコサシスセソタチツテトナニヌネノハヒフヘホマミムメモヤユヨラリルレロワン゛゜";
        const char cHanKatakanaFirst = '\xFF61';

        // マイナスに見える文字
        const string cLookLikeMinus = "\u2010\u2011\u2012\u2013\u2014\u2015\u2212\uFF0D\uFE63\u2500\u2501";

        static string Shift(string pValue, Func<char, bool> pTarget, int pOffset)
        {
            return new string(pValue.Select(pChar => pTarget(pChar) ? ((char)(pChar + pOffset)) : (pChar)).ToArray());
        }

        static bool IsHanAlphabet(char pChar)
        {
            return ('A' <= pChar && pChar <= 'Z') || ('a' <= pChar && pChar <= 'z');
        }

        static bool IsHanNumeral(char pChar)
        {
            return '0' <= pChar && pChar <= '9';
        }

        static bool IsHanSymbol(char pChar)
        {
            return '!' <= pChar && pChar <= '~' && !IsHanAlphabet(pChar) && !IsHanNumeral(pChar);
        }

        public static string ZenAlphabetToHan(string pValue)
        {
            return Shift(pValue, pChar => IsHanAlphabet((char)(pChar - cZenHanOffset)), -cZenHanOffset);
        }

        public static string HanAlphabetToZen(string pValue)
        {
            return Shift(pValue, IsHanAlphabet, cZenHanOffset);
        }

        public static string ZenNumeralToHan(string pValue)
        {
            return Shift(pValue, pChar => IsHanNumeral((char)(pChar - cZenHanOffset)), -cZenHanOffset);
        }

        public static string HanNumeralToZen(string pValue)
        {
            return Shift(pValue, IsHanNumeral, cZenHanOffset);
        }

        public static string ZenSymbolToHan(string pValue)
        {
            return Shift(pValue, pChar => IsHanSymbol((char)(pChar - cZenHanOffset)), -cZenHanOffset).Replace('\x3000', ' ');
        }

        public static string HanSymbolToZen(string pValue)
        {
            return Shift(pValue, IsHanSymbol, cZenHanOffset).Replace(' ', '\x3000');
        }

        public static string ZenAlphabetNumeralSymbolToHan(string pValue)
        {
            return ZenSymbolToHan(ZenNumeralToHan(ZenAlphabetToHan(pValue)));
        }

        public static string HanAlphabetNumeralSymbolToZen(string pValue)
        {
            return HanSymbolToZen(HanNumeralToZen(HanAlphabetToZen(pValue)));
        }

        public static string ZenKatakanaToHan(string pValue)
        {
            StringBuilder vBd = new StringBuilder();
            foreach (char vChar in pValue)
            {
                int vIndex = cZenKatakana.IndexOf(vChar);
                string vDecomposed = vChar.ToString().Normalize(NormalizationForm.FormD);
                int vBaseIndex = (vDecomposed.Length == 2) ? (cZenKatakana.IndexOf(vDecomposed[0])) : (-1);
                if (0 <= vIndex)
                {
                    vBd.Append((char)(cHanKatakanaFirst + vIndex));
                }
                else if (0 <= vBaseIndex && (vDecomposed[1] == '\u3099' || vDecomposed[1] == '\u309A'))
                {
                    // 濁音、半濁音は 基本の文字 + ﾞ か ﾟ
                    vBd.Append((char)(cHanKatakanaFirst + vBaseIndex));
                    vBd.Append((vDecomposed[1] == '\u3099') ? ('ﾞ') : ('ﾟ'));
                }
                else
                {
                    vBd.Append(vChar);
                }
            }
            return vBd.ToString();
        }

        public static string HanKatakanaToZen(string pValue)
        {
            StringBuilder vBd = new StringBuilder();
            for (int vN = 0; vN < pValue.Length; vN++)
            {
                int vIndex = pValue[vN] - cHanKatakanaFirst;
                if (vIndex < 0 || cZenKatakana.Length <= vIndex)
                {
                    vBd.Append(pValue[vN]);
                    continue;
                }

                string vZen = cZenKatakana[vIndex].ToString();
                if ((vN + 1) < pValue.Length && (pValue[vN + 1] == 'ﾞ' || pValue[vN + 1] == 'ﾟ'))
                {
                    // 基本の文字と ﾞ か ﾟ を1文字にする
                    string vComposed = (vZen + ((pValue[vN + 1] == 'ﾞ') ? ('\u3099') : ('\u309A'))).Normalize(NormalizationForm.FormC);
                    if (vComposed.Length == 1)
                    {
                        vZen = vComposed;
                        vN++;
                    }
                }
                vBd.Append(vZen);
            }
            return vBd.ToString();
        }

        public static string ZenHiraganaToZenKatakana(string pValue)
        {
            return Shift(pValue, pChar => ('\x3041' <= pChar && pChar <= '\x3096') || pChar == 'ゝ' || pChar == 'ゞ', 0x60);
        }

        public static string ZenKatakanaToZenHiragana(string pValue)
        {
            return Shift(pValue, pChar => ('\x30A1' <= pChar && pChar <= '\x30F6') || pChar == 'ヽ' || pChar == 'ヾ', -0x60);
        }

        // 互換文字 (丸数字、ローマ数字、単位など) を標準の文字 (NFKC) にします
        // 全角半角 (U+FF00 - U+FFEF と U+3000) は対象外です
        public static string SpecialToStandard(string pValue)
        {
            StringBuilder vBd = new StringBuilder();
            for (int vN = 0; vN < pValue.Length; vN++)
            {
                string vChar = char.IsSurrogatePair(pValue, vN) ? (pValue.Substring(vN++, 2)) : (pValue[vN].ToString());
                if (('\xFF00' <= vChar[0] && vChar[0] <= '\xFFEF') || vChar[0] == '\x3000')
                {
                    vBd.Append(vChar);
                }
                else
                {
                    vBd.Append(vChar.Normalize(NormalizationForm.FormKC));
                }
            }
            return vBd.ToString();
        }

        // 直前がかなではない長音 (ー ｰ) をマイナスにします
        public static string LongVowelThatIsNotKanaImmediatelyBeforeToMinus(string pValue)
        {
            StringBuilder vBd = new StringBuilder();
            foreach (char vChar in pValue)
            {
                char vBefore = (0 < vBd.Length) ? (vBd[vBd.Length - 1]) : ('\0');
                bool vKanaBefore = ('\x3041' <= vBefore && vBefore <= '\x30FF') || ('\xFF66' <= vBefore && vBefore <= '\xFF9F');
                vBd.Append(((vChar == 'ー' || vChar == 'ｰ') && !vKanaBefore) ? ('-') : (vChar));
            }
            return vBd.ToString();
        }

        public static string LookLikeMinusToMinus(string pValue)
        {
            return new string(pValue.Select(pChar => (0 <= cLookLikeMinus.IndexOf(pChar)) ? ('-') : (pChar)).ToArray());
        }
    }
}
