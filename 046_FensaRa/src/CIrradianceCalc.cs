/*
 * Computes clear-sky irradiance, air mass and sunrise and sunset times from the location, UTC
 * offset, local clock time and day number stored by SetLocationInfo. Declination and equation of
 * time feed the solar time and hour angle. Those feed the altitude and zenith angle, which in turn
 * feed air mass and irradiance. Nothing is cached, so every call recomputes from the fields. Most
 * methods catch exceptions, store the text in Message and return 0.
 */
using System;

// Algorithm implementation for accurately calculating solar 
// position and solar energy incident on a PV panel.
namespace FensaRa
{
	public class CIrradianceCalc
	{
		private const float PI = 3.141592f;

		private float m_Latitude;
		private float m_Longitude;
		private int m_UTCOffsetHours;
		private int m_UTCOffsetMinutes;
		private int m_LocalHours;
		private int m_LocalMinutes;
		private int m_LocalSeconds;
		private int m_DayNumber;
		/// <summary>
		/// Only the catch blocks write this and nothing here clears it; OMath's wrappers create a
		/// new instance per call and throw when it is non-empty.
		/// </summary>
		public string Message = "";

		public CIrradianceCalc(float latitude, float longitude, int utcOffsetHours, int utcOffsetMinutes, 
			int localHours, int localMinutes, 
			int localSeconds, int dayNumber)
		{
			SetLocationInfo(latitude, longitude, utcOffsetHours, utcOffsetMinutes, localHours, localMinutes, localSeconds, dayNumber);
		}

		public void SetLocationInfo(float latitude, float longitude, int utcOffsetHours, int utcOffsetMinutes, 
			int localHours, int localMinutes, 
			int localSeconds, int dayNumber)
		{
			m_Latitude = latitude; 
			m_Longitude = longitude;
			m_UTCOffsetHours = utcOffsetHours; 
			m_UTCOffsetMinutes = utcOffsetMinutes;
			m_LocalHours = localHours; 
			m_LocalMinutes = localMinutes; 
			m_LocalSeconds = localSeconds;
			m_DayNumber = dayNumber;
		}

		public float CalcIrradiance()
		{
			try
			{
				// CalcSolarAltitude returns radians, so this converts to degrees; at or below
				// -0.25 degrees the result is 0 and air mass is never computed.
				float solarAltitude = CalcSolarAltitude()*180/PI;
				if (solarAltitude <= -0.25)
					return 0;

				float dayAngle = 2 * PI * m_DayNumber/365;
				// Distance correction from the day angle: on day 1 it is about 1.035, so i0 below
				// is about 1415 W/m2.
				float factor = (float)(1.00011+0.034221*Math.Cos(dayAngle) + 0.00128*Math.Sin(dayAngle) + 0.000719*Math.Cos(2*dayAngle)+0.000077*Math.Sin(2*dayAngle));

				float i0 = factor * 1367/* (Solar Constant Wm2)*/;
				float airMass = CalcAirMass();
				// With air mass 1 the attenuation is 0.7, giving about 990 W/m2 on day 1.
				float irrad = (float)(i0 * Math.Pow(0.7/*A.K.A. atmospheric intensity*/, Math.Pow(airMass, 0.678)));
				return irrad;
			}
			catch(Exception e)
			{
				Message = e.ToString();
			}
			return 0;
		}

		private float CalcSolarAltitude()
		{
			try
			{
				float s_ha = CalcSolarHouAngle()*PI/180;
				float s_d = CalcDeclination()*PI/180;
				float l_t = m_Latitude*PI/180;
				float temp1 = (float)(Math.Sin(s_d)*Math.Sin(l_t));
				float temp2 = (float)(Math.Cos(s_d)*Math.Cos(l_t)*Math.Cos(s_ha));
				return (float)(Math.Asin(temp1+temp2));
			}
			catch(Exception e)
			{
				Message = e.ToString();
			}
			return 0;
		}

		public float CalcSunriseTime()
		{
			try
			{
				float ha = 0;
				// A false result means no real hour angle exists for this day, reported as -1
				// rather than 0.
				if (!CalcSunriseSunsetHourAngle(ref ha))
					return -1;;

				// Minutes from midnight: longitude 0, ha 90 and a zero equation of time give 720 +
				// 4*(0-90) = 360, i.e. 6.0 h, then the UTC offset hours are added.
				float solarNoon = 720 + 4*(m_Longitude-ha) - CalcEquationOfTime()/60;
				solarNoon /= 60;
				return solarNoon - -1 * (m_UTCOffsetHours + m_UTCOffsetMinutes/60f);
			}
			catch(Exception e)
			{
				Message = e.ToString();
			}
			return 0;
		}

		public float CalcSunsetTime()
		{
			try
			{
				float ha = 0;
				if (!CalcSunriseSunsetHourAngle(ref ha))
					return -1;;

				// Negating ha puts the event on the other side of solar noon: the same inputs give
				// 1080 minutes, 18.0 h.
				ha = ha * -1;
				float solarNoon = 720 + 4*(m_Longitude-ha) - CalcEquationOfTime()/60;
				solarNoon /= 60;
				return solarNoon - -1 * (m_UTCOffsetHours + m_UTCOffsetMinutes/60f);
			}
			catch(Exception e)
			{
				Message = e.ToString();
			}
			return 0;
		}

		public float CalcAirMass()
		{
			try
			{
				float temp = (float)(Math.Cos(CalcZenithAngle()*PI/180));
				// At zenith 0 the numerator and denominator are both about 1.1605, so air mass is
				// about 1.
				double am= (1.002432*temp*temp + 0.148386*temp + 0.0096467) / (temp*temp*temp+0.149864*temp*temp+0.0102963*temp+0.000303978);
				return (float)am;
			}
			catch(Exception e)
			{
				Message = e.ToString();
			}
			return 0;
		}

		private float CalcZenithAngle()
		{
			try
			{
				float declination = CalcDeclination();
				double cosZenithAngle = Math.Sin(m_Latitude*PI/180)*Math.Sin(declination*PI/180) + 
					Math.Cos(m_Latitude*PI/180)*Math.Cos(declination*PI/180)*Math.Cos(CalcSolarHouAngle()*PI/180);
				return (float)(Math.Acos(cosZenithAngle)*180/PI);
			}
			catch(Exception e)
			{
				Message = e.ToString();
			}
			return 0;
		}

		private float CalcSolarHouAngle()
		{
			// Fifteen degrees per hour from solar noon: solar time 12 gives 0, 15 gives 45.
			float angle = CalcSolarTime()*60/4 - 180;
			return angle;
		}

		private float CalcSolarTime()
		{
			float temp = m_LocalHours * 60 + m_LocalMinutes + m_LocalSeconds/60f + CalcTimeOffset();
			return temp / 60;
		}

		private bool CalcSunriseSunsetHourAngle(ref float ha)
		{
			try
			{
				ha = 0;
				float declination = CalcDeclination();
				// A zero product would divide by zero below, so that case returns false.
				if (Math.Cos(m_Latitude*PI/180)*Math.Cos(declination*PI/180) != 0)
				{
					double temp1 = Math.Cos(1.5853346026420593/*(90 + 5/6) * PI / 180*/)/(Math.Cos(m_Latitude*PI/180)*Math.Cos(declination*PI/180)) - Math.Tan(m_Latitude*PI/180) * Math.Tan(declination*PI/180);
					// Outside [-1, 1] acos has no real angle, so the sun never reaches the horizon
					// altitude on this day at this latitude.
					if ((temp1 < -1) || (temp1 > +1))
						return false;

					ha = (float)(Math.Acos(temp1)*180/PI);
					return true;
				}
			}
			catch(Exception e)
			{
				Message = e.ToString();
			}
			return false;
		}

		private float CalcTimeOffset()
		{
			try
			{
				float eot = CalcEquationOfTime()/60;
				// Longitude counts 4 minutes per degree and the UTC offset is subtracted in
				// minutes, e.g. longitude 10 and UTC+1 give eot - 40 - 60.
				float offset = eot - 4*m_Longitude + (60*m_UTCOffsetHours + m_UTCOffsetMinutes)*-1;
				return offset;
			}
			catch(Exception e)
			{
				Message = e.ToString();
			}
			return 0;

		}

		private float CalcDeclination()
		{
			try
			{
				float dayAngle = 2 * PI * (m_DayNumber - 1)/365;
				// Declination in radians converted to degrees; it uses day number minus 1, while
				// CalcIrradiance uses the day number itself.
				return (float)(180*(0.006918-0.399912*Math.Cos(dayAngle)+0.070257*Math.Sin(dayAngle)-0.006758*Math.Cos(2*dayAngle)+
					0.000907*Math.Sin(2*dayAngle)-0.002697*Math.Cos(3*dayAngle)+0.00148*Math.Sin(3*dayAngle)))/PI;
			}
			catch(Exception e)
			{
				Message = e.ToString();
			}
			return 0;

		}

		private float CalcEquationOfTime()
		{
			try
			{
				float Bday = 2 * PI * (m_DayNumber - 1)/365;
				float temp = (float)(229.18*(0.000075+0.001868*Math.Cos(Bday)-0.032077*Math.Sin(Bday)-0.014615*Math.Cos(2*Bday)-0.040849*Math.Sin(2*Bday)));
				// The series gives minutes; multiplying by 60 returns seconds, which every caller
				// divides by 60 again.
				return temp * 60;
			}
			catch(Exception e)
			{
				Message = e.ToString();
			}
			return 0;
		}
	}
}
