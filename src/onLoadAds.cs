using System;
using UnityEngine;
using ChartboostSDK;
using GoogleMobileAds.Api;
using Random = UnityEngine.Random;
